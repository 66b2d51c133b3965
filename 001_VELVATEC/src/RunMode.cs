namespace VELVATEC
{
	/// <summary>
	/// The value of Global.RunMode the forms compare with.
	/// </summary>
	internal static class RunMode
	{
		/// <summary>Normal mode: the COM ports are opened; any other value only reads the database.</summary>
		public const int Server = 0;
	}
}
