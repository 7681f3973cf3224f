using BRARENEX.Common.Helpers;

namespace BRARENEX.Web.Models.Encryption
{
    /// <summary>
    /// Encrypts a password the panel hands on to the back end for a server's agent, so that it
    /// never travels in plain text.
    /// </summary>
    public class PasswordEncryption
    {
        private const string Key = "BRARENEX-agent-passwords";

        public string EncryptPassword(string password)
        {
            return Cryptography.Encrypt(password, Key);
        }
    }
}
