using System;
using BRARENEX.Common.Helpers;

namespace BRARENEX.Common
{
    /// <summary>
    /// The panel's encrypted form values (a secret a settings page shows and posts back encrypted, in the form
    /// Cryptography.Encrypt gives).
    /// </summary>
    public static class CrytographyHelper
    {
        private const string Key = "BRARENEX-settings";

        /// <summary>
        /// Whether the value is one this helper encrypted (it decrypts with the panel's key).
        /// </summary>
        public static bool IsEncryptedString(string value)
        {
            if (string.IsNullOrEmpty(value)) return false;
            try
            {
                Decrypt(value);
                return true;
            }
            catch (FormatException) { return false; }
            catch (System.Security.Cryptography.CryptographicException) { return false; }
            catch (ArgumentException) { return false; }
        }

        public static string Encrypt(string value)
        {
            return Cryptography.Encrypt(value, Key);
        }

        public static string Decrypt(string value)
        {
            return Cryptography.Decrypt(value, Key);
        }
    }
}
