using System;
using System.Security.Cryptography;
using System.Text;

namespace ImageAutoRotate
{
    /// <summary>
    /// Triple DES in ECB mode with the MD5 hash of the key, so the same text and key always give
    /// the same code; registration codes are compared as strings.
    /// </summary>
    static class Cryptography
    {
        public static string EncryptString(string Message, string Passphrase)
        {
            using (ICryptoTransform encryptor = CreateCipher(Passphrase).CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(Message);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Returns null when the text was not made with this key (bad padding) or is no code at
        /// all, so callers can try the next key.
        /// </summary>
        public static string DecryptString(string Message, string Passphrase)
        {
            try
            {
                using (ICryptoTransform decryptor = CreateCipher(Passphrase).CreateDecryptor())
                {
                    byte[] data = Convert.FromBase64String(Message);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception ex) when (ex is CryptographicException || ex is FormatException || ex is ArgumentException)
            {
                return null;
            }
        }

        private static TripleDES CreateCipher(string Passphrase)
        {
            TripleDES cipher = TripleDES.Create();
            using (MD5 md5 = MD5.Create())
            {
                cipher.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(Passphrase));
            }
            cipher.Mode = CipherMode.ECB;
            cipher.Padding = PaddingMode.PKCS7;
            return cipher;
        }
    }
}
