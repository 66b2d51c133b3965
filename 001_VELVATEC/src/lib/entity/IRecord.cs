namespace VELVATEC.lib.entity
{
    /// <summary>
    /// 记录接口
    /// </summary>
    public interface IRecord
    {
        /// <summary>
        /// Implementations return a number identifying their kind of record.
        /// </summary>
        int GetRecordType();
    }
}
