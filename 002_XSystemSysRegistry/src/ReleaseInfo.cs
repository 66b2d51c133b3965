
/*
 * Holds one registration record: the encrypted text plus the registration code, release code,
 * registration date and software current date that SysRegistry packs into and unpacks from that
 * text. Each public property only reads and writes its private auto-property, with no checks.
 */
namespace XSystem.SysRegistry
{
    public class ReleaseInfo
    {
        #region "属性信息"
        /// <summary>
        /// 加密过的注册信息
        /// </summary>
        string encryptRegCode { get; set; }
        /// <summary>
        /// 授权日期
        /// </summary>
        string releaseDate { get; set; }
        /// <summary>
        /// 注册码
        /// </summary>
        string regCode { get; set; }
        /// <summary>
        /// 发布码
        /// </summary>
        string releaseCode { get; set; }
        /// <summary>
        /// 软件当前时间
        /// </summary>
        string softCurrentDate { get; set; }
        #endregion
        #region "公开属性定义"
        /// <summary>
        /// Holds the Base64 text produced by SysRegistry.Encrypt.
        /// SaveRegisteredInfoEncryptCodeToFile overwrites it, and GetRegisteredInfoFromEncryptCode
        /// reads it, so it must be set before that call.
        /// </summary>
        public string EncryptRegisteredInfo
        {
            get { return encryptRegCode; }
            set { encryptRegCode = value; }
        }

        public string RegisteredDate
        {
            get { return releaseDate; }
            set { releaseDate = value; }
        }

        public string RegCode
        {
            get { return regCode; }
            set { regCode = value; }
        }

        public string ReleaseCode
        {
            get { return releaseCode; }
            set { releaseCode = value; }
        }

        public string SoftwareCurrentDate
        {
            get { return softCurrentDate; }
            set { softCurrentDate = value; }
        }
        #endregion
    }
}
