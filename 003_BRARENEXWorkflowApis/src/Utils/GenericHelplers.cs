using System;
using System.Security.Cryptography;
using System.Text;

namespace BRARENEX.Workflow.Apis.Utils
{
    /// <summary>
    /// Helpers of the IaaS provisioning.
    /// </summary>
    public static class GenericHelplers
    {
        /// <summary>
        /// This project's own key-naming scheme, written from its callers (no outside format is known or matched):
        /// the guid encrypted with the key (AES, the key's SHA-256 hash as its key; hex, fit for an object key),
        /// so the same guid and key always give the same text.
        /// </summary>
        public static string GuidEncryptor(string guid, string key)
        {
            using (var sha = SHA256.Create())
            using (var aes = new AesCryptoServiceProvider { Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7, Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? string.Empty)) })
            using (var transform = aes.CreateEncryptor())
            {
                var raw = Encoding.UTF8.GetBytes(guid ?? string.Empty);
                return BitConverter.ToString(transform.TransformFinalBlock(raw, 0, raw.Length)).Replace("-", string.Empty).ToLowerInvariant();
            }
        }
    }
}
