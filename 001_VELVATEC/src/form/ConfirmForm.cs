namespace VELVATEC.form
{
	/// <summary>
	/// Asks for a system user and password before a dangerous command, as the login does: OK only
	/// when tblUser holds that user with that password. Its texts are its own language rows.
	/// </summary>
	public class ConfirmForm : LoginForm
	{
	}
}
