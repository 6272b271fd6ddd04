/*
 * Decrypts Base64 configuration values with AES in CBC mode, using the key and IV fixed in this
 * class, and returns the result as UTF-8 text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MILELOR.Utility
{
    /// <summary>
    /// 配置项加密: AES-128-CBC, PKCS7, Base64
    /// </summary>
    public static class EncryptUtil
    {
        private static readonly byte[] key = Encoding.ASCII.GetBytes("MILELOR.Utility!");
        private static readonly byte[] iv = Encoding.ASCII.GetBytes("MILELOR.Cloud.IV");

        public static string Decrypt(string text)
        {
            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(key, iv))
            {
                // Text that is not Base64, or that does not decrypt to valid padding, throws
                // instead of returning anything.
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
