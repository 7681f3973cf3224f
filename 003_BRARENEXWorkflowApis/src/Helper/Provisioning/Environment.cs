using System.Configuration;
using System.IO;

namespace BRARENEX.Provisioning.Common.Helpers
{
    /// <summary>
    /// The folders of the auto sign-up portal's database scripts on the back end's machine: the setting
    /// "AutoSignupDbFolder" (else "autosignup-db" in the temporary folder) holds "up" (the scripts an install
    /// runs) and "down" (those that undo it).
    /// </summary>
    public static class Environment
    {
        public static string DbScriptsFolder
        {
            get
            {
                var folder = ConfigurationManager.AppSettings["AutoSignupDbFolder"];
                return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "autosignup-db") : folder;
            }
        }

        public static string UpDbFolder => Path.Combine(DbScriptsFolder, "up");

        public static string DownDbFolder => Path.Combine(DbScriptsFolder, "down");
    }
}
