using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Workflow.Apis.Encryption
{
    /// <summary>
    /// Prepares request data for the audit log: hidden values (the properties marked Encrypt) are encrypted
    /// and the JSON is written without white space.
    /// </summary>
    public static class DataEncrypter
    {
        /// <summary>
        /// The key of the back end's TripleDES password cipher (see DecryptPasswordForFromUriValues).
        /// </summary>
        private const string EncryptionKey = "REPLACE_WITH_24_BYTE_KEY";

        /// <summary>
        /// Encrypts, wherever they stand in the JSON <paramref name="data"/>, the properties named in
        /// <paramref name="hiddenProperties"/>, and gives the JSON back without white space.
        /// </summary>
        public static string TrimAndEncrypt(string data, Dictionary<string, object> hiddenProperties)
        {
            var json = JToken.Parse(data);
            var hidden = json.SelectTokens("..*").OfType<JValue>()
                .Where(v => v.Parent is JProperty property && hiddenProperties.ContainsKey(property.Name) && v.Type != JTokenType.Null)
                .ToList();
            foreach (var value in hidden)
            {
                value.Value = Encrypt(Convert.ToString(value.Value, CultureInfo.InvariantCulture));
            }

            return json.ToString(Formatting.None);
        }

        /// <summary>
        /// Encrypts a text with the back end's password cipher (TripleDES, ECB, PKCS7; Base64 result).
        /// </summary>
        public static string Encrypt(string text)
        {
            using (var provider = new TripleDESCryptoServiceProvider { Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7, Key = Encoding.ASCII.GetBytes(EncryptionKey) })
            using (var transform = provider.CreateEncryptor())
            {
                var raw = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(transform.TransformFinalBlock(raw, 0, raw.Length));
            }
        }
    }
}
