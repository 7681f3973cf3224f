using System;
using System.Security.Cryptography;
using System.Text;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Decrypts the credentials the operator stores encrypted in the settings.
    /// </summary>
    public static class ManageEncryptDecrypt
    {
        /// <summary>
        /// Plain AES decryption of a base64 value: the key is the SHA-256 hash of the UTF-8 key
        /// text (AES-256); the decoded value is the 16-byte IV followed by the CBC cipher text
        /// (PKCS7 padding); the result is the UTF-8 plain text. An empty value gives the empty
        /// string.
        /// </summary>
        public static string Decrypt(string value, string key)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            var data = Convert.FromBase64String(value);
            using (var sha = SHA256.Create())
            using (var aes = Aes.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? string.Empty));
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                var iv = new byte[aes.BlockSize / 8];
                if (data.Length <= iv.Length)
                {
                    throw new CryptographicException("The encrypted value is too short.");
                }
                Buffer.BlockCopy(data, 0, iv, 0, iv.Length);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    var plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }
    }
}
