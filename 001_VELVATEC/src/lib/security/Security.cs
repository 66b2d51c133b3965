using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace VELVATEC.lib.security
{
	/// <summary>
	/// DES with the first eight bytes of the key as key and IV; the cipher text is kept as Base64
	/// (tblUser.pwd).
	/// </summary>
	public class Security
	{
		public static string EncryptDES(string text, string key)
		{
			using (DESCryptoServiceProvider des = CreateDES(key))
			using (MemoryStream ms = new MemoryStream())
			{
				using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
				{
					byte[] data = Encoding.UTF8.GetBytes(text);
					cs.Write(data, 0, data.Length);
				}
				return Convert.ToBase64String(ms.ToArray());
			}
		}

		/// <summary>
		/// Returns null when the text is not a cipher text of this key.
		/// </summary>
		public static string DecryptDES(string text, string key)
		{
			try
			{
				using (DESCryptoServiceProvider des = CreateDES(key))
				{
					byte[] data = Convert.FromBase64String(text);
					return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		private static DESCryptoServiceProvider CreateDES(string key)
		{
			byte[] keyBytes = Encoding.UTF8.GetBytes(key.PadRight(8).Substring(0, 8));
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			des.Key = keyBytes;
			des.IV = keyBytes;
			return des;
		}
	}
}
