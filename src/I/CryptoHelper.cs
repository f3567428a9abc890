using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace I
{
    /// <summary>
    /// DES encryption of licence text, written as Base64. The 8-character EncryptKey is both the
    /// key and the initial vector; it holds no key until LicenseManager sets one, and until then
    /// both methods throw.
    /// </summary>
    class CryptoHelper
    {
        public static string EncryptKey;

        /// <summary>
        /// 加密
        /// </summary>
        public static string bv(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(Transform(data, true));
        }

        /// <summary>
        /// 解密
        /// </summary>
        public static string bw(string text)
        {
            byte[] data = Convert.FromBase64String(text);
            return Encoding.UTF8.GetString(Transform(data, false));
        }

        private static byte[] Transform(byte[] data, bool encrypt)
        {
            byte[] key = Encoding.ASCII.GetBytes(EncryptKey);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform transform = encrypt ? des.CreateEncryptor(key, key) : des.CreateDecryptor(key, key))
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
