/*
 * Builds and checks software registration data. GetRegistrationCode packs RegInfo fields into one
 * delimited string, encrypts it with TripleDES using a key derived from an MD5 hash, and
 * hex-encodes the result. GetRegInfoFromRegistrationCode reverses these steps. GetReleaseCode
 * derives an 18-character code from a registration code, and comparing that code with the stored
 * release code decides whether the status is Registered or Released. ReleaseInfo records and the
 * machine's processor ID are encrypted into .reg files by the same routines. Every string
 * conversion uses Encoding.Default, so the writer and the reader must share it for non-ASCII text
 * to round-trip.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Management;
using XSystem.SysRegistry;
namespace XSystem.SysRegistry
{
    public class SysRegistry
    {
        /// <summary>
        /// Every overload without an explicit key uses this text. Its Encoding.Default bytes are
        /// hashed with MD5 to form the TripleDES key, so changing it makes every previously issued
        /// code and file undecryptable.
        /// </summary>
        private const string SYS_REGIST_KEY = "REPLACE_WITH_REGISTRATION_KEY";
        public static string GetRegistrationCode(RegInfo regInfo)
        {
            // Fields are joined with (char)2 in a fixed order: company, panel, expiry, warning,
            // one-PC flag, hardware code. GetRegInfoFromRegistrationCode reads them back by index
            // 0 to 5, so the order must match on both sides.
            string strRegCode = regInfo.CompanyName + ((char)2) + regInfo.PanelNumeber + ((char)2) + regInfo.ExpiryDays + ((char)2)
        + regInfo.WarningDays + ((char)2) + regInfo.AllowsOnlyOnePC.ToString() + ((char)2) + regInfo.PCHardwareCode;
            string strSys = "";
            List<RegInfo.SubSystem> sysList = regInfo.GetSusSystems();
            for (int i = 0; i < sysList.Count; i++)
            {
                // Subsystem names are joined with (char)3 so they stay inside the seventh (char)2
                // field. An empty list leaves that field empty rather than dropping it.
                if (strSys == "")
                    strSys = ((RegInfo.SubSystem)sysList[i]).ToString();
                else
                    strSys = strSys + ((char)3) + ((RegInfo.SubSystem)sysList[i]).ToString();
            }
            strRegCode = strRegCode + ((char)2) + strSys;

            //功能
            string func = "";
            List<string> sysFunc = regInfo.GetSubSystemFunctions();
            for (int i = 0; i < sysFunc.Count; i++)
            {
                if (func == "")
                    func = sysFunc[i];
                else
                    func = func + ((char)3) + sysFunc[i];
            }
            strRegCode = strRegCode + ((char)2) + func;

            //最后进行加密
            string encryptRegCode = Encrypt(strRegCode);
            // The Base64 text is pure ASCII, so each character becomes one byte and then two
            // uppercase hex digits. For example, "QU" gives 0x51 0x55 and becomes "5155", which
            // doubles the length.
            byte[] res = Encoding.ASCII.GetBytes(encryptRegCode);

            string regCode = "";
            for (int i = 0; i < res.Length; i++)
            {
                regCode = regCode + res[i].ToString("X2");
            }

            return regCode;
        }

        /// <summary>
        /// Encrypts the registration code again and sums ASCII values over 18 equal slices of the
        /// Base64 result. The same input always yields the same code, because ECB with a fixed key
        /// uses no random IV.
        /// </summary>
        public static string GetReleaseCode(string regCode)
        {
            char[] megArr = {
            '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D',
            'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R',
            'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z'};
            string strTmpCode = Encrypt(regCode);
            // Integer division drops any leftover characters at the end. With a 44-character
            // ciphertext, subStep is 2 and only the first 36 characters count. If the ciphertext
            // is shorter than 18 characters, subStep is 0, every slice is empty and the code is
            // all '0'.
            int subStep = strTmpCode.Length / 18;
            string code = "";
            for (int i = 0; i < 18; ++i)
            {
                int sum = 0;
                byte[] res = Encoding.ASCII.GetBytes(strTmpCode.Substring(i * subStep, subStep));
                for (int j = 0; j < res.Length; ++j)
                {
                    sum += res[j];
                }
                // Each slice sum maps onto 0-9 and then A-Z. For example, a slice "Ab" sums to 65
                // + 98 = 163, and 163 % 36 = 19 selects 'J'.
                code += megArr[sum % 36];
            }
            return code;
        }

        public static bool IsReleaseCode(string regCode, string releaseCode)
        {
            return GetReleaseCode(regCode) == releaseCode;
        }

        public static bool IsPCHardwareCode(string hwCode)
        {
            return hwCode == GetHWMacAddress();
        }

        /// <summary>
        /// 根据加密信息获取注册码，发布信息
        /// </summary>
        /// <param name="resInfo"></param>
        /// <returns></returns>
        public static bool GetRegisteredInfoFromEncryptCode(ref ReleaseInfo resInfo)
        {
            try
            {
                if (resInfo == null)
                    return false;

                string encryptCode = resInfo.EncryptRegisteredInfo;

                // Decrypt returns an empty string when decryption fails. That splits into a single
                // element, which the length check rejects.
                string strInfo = Decrypt(encryptCode);
                string[] strArray = strInfo.Split((char)2);
                if (strArray.Length < 3)
                    return false;

                // Fields are read in the same order that SaveRegisteredInfoEncryptCodeToFile joins
                // them. Any exception, such as invalid Base64 text, is caught and reported as
                // false.
                resInfo.RegCode = strArray[0];
                resInfo.ReleaseCode = strArray[1];
                resInfo.RegisteredDate = strArray[2];
                resInfo.SoftwareCurrentDate = strArray[3];
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void SaveRegisteredInfoEncryptCodeToFile(ReleaseInfo resInfo, string fileName = "")
        {
            if (fileName == "")
            {
                // An empty fileName makes the method ask the user for a path. Cancelling returns
                // without changing resInfo or writing anything.
                using (SaveFileDialog save = new SaveFileDialog())
                {
                    save.Title = "Save XSystem device code to file";
                    save.Filter = "XSystem device code file|*.reg";
                    save.FileName = "XSystem.reg";
                    if (save.ShowDialog() != DialogResult.OK)
                        return;
                    fileName = save.FileName.Trim();
                }
            }
            string strRes = resInfo.RegCode + ((char)2) + resInfo.ReleaseCode + ((char)2)
                            + resInfo.RegisteredDate + ((char)2) + resInfo.SoftwareCurrentDate;

            // The encrypted text is also stored back into resInfo, so the caller's object matches
            // the file content.
            resInfo.EncryptRegisteredInfo = Encrypt(strRes);
            StreamWriter sw = new StreamWriter(fileName);
            sw.Write(resInfo.EncryptRegisteredInfo);
            sw.Close();
        }

        //从编码中解析出相关信息
        public static bool GetRegInfoFromRegistrationCode(ref RegInfo regInfo)
        {
            try
            {
                if (regInfo == null)
                    return false;

                string strInfo = "";
                // Reverses the hex step of GetRegistrationCode: each pair of hex digits becomes
                // one character, which rebuilds the Base64 text before decryption. An odd trailing
                // digit is ignored.
                for (int i = 0; i < regInfo.RegCode.Length / 2; i++)
                {
                    strInfo += ((char)Convert.ToByte(regInfo.RegCode.Substring(i * 2, 2), 16));
                }
                string strRes = Decrypt(strInfo);

                string[] strArray = strRes.Split((char)2);
                if (strArray.Length < 4)
                    return false;

                regInfo.CompanyName = strArray[0];
                regInfo.PanelNumeber = strArray[1];
                regInfo.ExpiryDays = strArray[2];
                regInfo.WarningDays = strArray[3];
                regInfo.AllowsOnlyOnePC = strArray[4];
                regInfo.PCHardwareCode = strArray[5];

                // Clearing first keeps subsystems from an earlier parse out of the result.
                regInfo.ClearSubSystem();  //先清空所有包含的模块
                string[] strRSS = strArray[6].Split((char)3);
                for (int i = 0; i < strRSS.Length; i++)
                {
                    // Names that RegInfo.IsEnumItem does not recognise are skipped rather than
                    // failing the whole parse.
                    if (RegInfo.IsEnumItem(strRSS[i]))
                        regInfo.AddSubSystem(RegInfo.GetEnumSubSystemFromName(strRSS[i]));
                }

                string[] strFunc = strArray[7].Split((char)3);
                for (int i = 0; i < strFunc.Length; i++)
                {
                    // Functions are added without filtering. An empty field still splits into one
                    // empty string, and that string is added.
                    regInfo.AddSubSystemFunction(strFunc[i]);
                }

                // Status ends as Released only when the stored ReleaseCode equals the code
                // recomputed from RegCode. Otherwise it stays Registered.
                regInfo.Status = RegInfo.RegStatus.Registered;
                if (GetReleaseCode(regInfo.RegCode) == regInfo.ReleaseCode)
                    regInfo.Status = RegInfo.RegStatus.Released;

                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        public static bool SaveRegistrationCode(string fileName, string Content)
        {
            try
            {
                // fileName only seeds the dialog's suggested name. The method returns false on
                // cancel or on any exception while writing.
                using (SaveFileDialog save = new SaveFileDialog())
                {
                    save.Title = "Save XSystem register file";
                    save.Filter = "XSystem register file|*.txt";
                    save.FileName = fileName;
                    if (save.ShowDialog() != DialogResult.OK)
                        return false;

                    string fileNameWithPath = save.FileName.Trim();
                    StreamWriter sw = new StreamWriter(fileNameWithPath);
                    sw.Write(Content);
                    sw.Close();
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// 从文件中获取注册码
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetRegistrationCodeFromFile(string fileName)
        {
            StreamReader sr = new StreamReader(fileName);
            // Only the first line is read. An empty file yields null, and a missing file throws to
            // the caller.
            string Content = sr.ReadLine();
            sr.Close();
            return Content;
        }

        public static string GetDeviceCodeFromFile()
        {
            using (OpenFileDialog save = new OpenFileDialog())
            {
                save.Title = "Open X.80 System register file";
                save.Filter = "X.80 System register file|*.reg";
                save.FileName = "XSystem.reg";
                if (save.ShowDialog() != DialogResult.OK)
                    return "";

                string fileNameWithPath = save.FileName.Trim();
                StreamReader sr = new StreamReader(fileNameWithPath);
                string Content = sr.ReadLine();
                sr.Close();
                // Returns the plain text written by SaveDeviceCodeToFile, normally a processor ID.
                // An empty string means the user cancelled or decryption failed.
                return Decrypt(Content);
            }
        }

        public static void SaveDeviceCodeToFile(string fileName = "")
        {
            if (fileName == "")
            {
                using (SaveFileDialog save = new SaveFileDialog())
                {
                    save.Title = "Save XSystem device code to file";
                    save.Filter = "XSystem device code file|*.reg";
                    save.FileName = "XSystem.reg";
                    if (save.ShowDialog() != DialogResult.OK)
                        return;
                    fileName = save.FileName.Trim();
                }
            }
            // The device code file holds the Base64 TripleDES encryption of this machine's
            // processor ID, which GetDeviceCodeFromFile decrypts.
            string strCode = Encrypt(GetHWMacAddress());
            StreamWriter sw = new StreamWriter(fileName);
            sw.Write(strCode);
            sw.Close();

        }

        public static string GetHWMacAddress()
        {
            // Queries WMI for Win32_Processor and returns the ProcessorId of the first instance
            // only. With no instances, the result stays empty.
            ManagementClass cimobject = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = cimobject.GetInstances();
            string MacAdress = "";
            foreach (ManagementObject mo in moc)
            {
                MacAdress = mo.Properties["ProcessorId"].Value.ToString();
                break;
            }
            return MacAdress;
        }


        public static String Encrypt(string original)
        {
            return Encrypt(original, SYS_REGIST_KEY);
        }

        public static String Decrypt(string original)
        {
            return Decrypt(original, SYS_REGIST_KEY, System.Text.Encoding.Default);
        }

        public static String Decrypt(string original, string key)
        {
            return Decrypt(original, key, System.Text.Encoding.Default);
        }

        public static String Decrypt(string original, System.Text.Encoding encoding)
        {
            return Decrypt(original, SYS_REGIST_KEY, encoding);
        }

        /// <summary>
        /// Text becomes bytes through Encoding.Default and the ciphertext becomes Base64. The
        /// result is therefore printable ASCII that can be written to files or hex-encoded.
        /// </summary>
        public static String Encrypt(string original, string key)
        {
            Byte[] bytes = System.Text.Encoding.Default.GetBytes(original);
            Byte[] raw = System.Text.Encoding.Default.GetBytes(key);
            return Convert.ToBase64String(Encrypt(bytes, raw));
        }


        public static String Decrypt(string encrypted, string key, System.Text.Encoding encoding)
        {
            // Base64 decoding sits outside the try, so malformed input throws to the caller. A
            // decryption failure instead comes back as a null byte array, and the GetString call
            // on it throws and is turned into an empty string.
            Byte[] bytes = System.Convert.FromBase64String(encrypted);
            Byte[] raw = System.Text.Encoding.Default.GetBytes(key);
            try
            {
                return encoding.GetString(Decrypt(bytes, raw));
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static byte[] MakeMD5(byte[] original)
        {
            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            // Produces a 16-byte digest, which TripleDES accepts as a two-part key.
            byte[] keyhash = hashmd5.ComputeHash(original);
            hashmd5 = null;
            return keyhash;
        }

        public static byte[] Encrypt(byte[] original, byte[] key)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Key = MakeMD5(key);
            // ECB uses no IV, so the encryptor and decryptor only need to agree on the key and the
            // default PKCS7 padding.
            des.Mode = CipherMode.ECB;

            return des.CreateEncryptor().TransformFinalBlock(original, 0, original.Length);
        }

        public static byte[] Decrypt(byte[] encrypted, byte[] key)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Key = MakeMD5(key);
            des.Mode = CipherMode.ECB;
            try
            {
                return des.CreateDecryptor().TransformFinalBlock(encrypted, 0, encrypted.Length);
            }
            catch (Exception)
            {
                // A wrong key, or corrupted or truncated input, makes TransformFinalBlock throw.
                // Callers receive null instead.
                return null;
            }
        }

        public static byte[] Encrypt(byte[] original)
        {
            byte[] key = Encoding.Default.GetBytes(SYS_REGIST_KEY);
            return Encrypt(original, key);
        }

        public static byte[] Decrypt(byte[] encrypted)
        {
            byte[] key = Encoding.Default.GetBytes(SYS_REGIST_KEY);
            return Decrypt(encrypted, key);
        }

    }
}
