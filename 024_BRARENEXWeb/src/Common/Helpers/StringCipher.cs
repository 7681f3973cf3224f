using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// A text kept encrypted under a pass phrase (the role cookie): Base64 of a 16-byte salt, a 16-byte IV and the
    /// AES-256-CBC cipher text, the key derived from the pass phrase and salt (PBKDF2, 1000 rounds).
    /// </summary>
    public static class StringCipher
    {
        private const int SaltSize = 16;

        private const int Rounds = 1000;

        public static string Decrypt(string cipherText, string passPhrase)
        {
            var bytes = Convert.FromBase64String(cipherText);
            var salt = new byte[SaltSize];
            var iv = new byte[16];
            Buffer.BlockCopy(bytes, 0, salt, 0, SaltSize);
            Buffer.BlockCopy(bytes, SaltSize, iv, 0, iv.Length);
            using (var key = new Rfc2898DeriveBytes(passPhrase, salt, Rounds))
            using (var aes = Aes.Create())
            {
                aes.Key = key.GetBytes(32);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                using (var stream = new MemoryStream(bytes, SaltSize + iv.Length, bytes.Length - SaltSize - iv.Length))
                using (var crypto = new CryptoStream(stream, decryptor, CryptoStreamMode.Read))
                using (var reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
