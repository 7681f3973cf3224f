using System.Configuration;

namespace HC.Common.Common
{
    /// <summary>
    /// The application settings a server backup reads (appSettings of the app it runs in): the status viewer
    /// the uploads report to, the IIS logs folder and the password the sites' backups are kept under.
    /// </summary>
    public static class CommonApp
    {
        public static string HccrXcacheViewerUrl
        {
            get { return ConfigurationManager.AppSettings["HccrXcacheViewerUrl"] ?? string.Empty; }
        }

        public static string W3SvcPath
        {
            get { return ConfigurationManager.AppSettings["W3SvcPath"] ?? string.Empty; }
        }

        public static string IOServiceBackPassword
        {
            get { return ConfigurationManager.AppSettings["IOServiceBackPassword"] ?? string.Empty; }
        }
    }
}
