using System;
using System.Security.Cryptography;
using System.Text;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Hashes passwords and encrypts the values the back end puts into links (the same AES form
    /// ManageEncryptDecrypt.Decrypt reads).
    /// </summary>
    public static class Cryptography
    {
        /// <summary>
        /// The base64 SHA-256 hash of the UTF-8 password.
        /// </summary>
        public static string GetHashedPassword(string password)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty)));
            }
        }

        /// <summary>
        /// AES-256 (key: SHA-256 of the key text), CBC, PKCS7; base64 of the IV followed by the
        /// cipher text, made safe for a URL path ("-" for "+", "_" for "/", no "=" padding).
        /// </summary>
        public static string Encrypt(string value, string key)
        {
            using (var sha = SHA256.Create())
            using (var aes = Aes.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? string.Empty));
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.GenerateIV();
                using (var encryptor = aes.CreateEncryptor())
                {
                    var plain = Encoding.UTF8.GetBytes(value ?? string.Empty);
                    var cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    var data = new byte[aes.IV.Length + cipher.Length];
                    Buffer.BlockCopy(aes.IV, 0, data, 0, aes.IV.Length);
                    Buffer.BlockCopy(cipher, 0, data, aes.IV.Length, cipher.Length);
                    return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
                }
            }
        }

        /// <summary>
        /// The text Encrypt gave <paramref name="value"/> for.
        /// </summary>
        public static string Decrypt(string value, string key)
        {
            var base64 = (value ?? string.Empty).Replace('-', '+').Replace('_', '/');
            return ManageEncryptDecrypt.Decrypt(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='), key);
        }
    }
}
