using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Constants;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// Encrypts and decrypts the secrets the workflows keep (the database instances' passwords)
    /// with the back end's key.
    /// </summary>
    public static class EncrDecr
    {
        public static string Encrypt(string value)
        {
            return value == null ? null : Cryptography.Encrypt(value, GlobalConstants.Key);
        }

        public static string Decrypt(string value)
        {
            return value == null ? null : Cryptography.Decrypt(value, GlobalConstants.Key);
        }
    }
}
