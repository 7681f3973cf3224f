/*
 * Holds the settings of an FTP server role as a plain data model, with a SelectList of FTP server
 * types beside a string for the chosen type. Four path properties carry LocalizedRequired under
 * the "ftp-server" section, each with its own message key.
 */
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class FtpServerRole
    {
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public string AddSiteAction { get; set; }
        public bool AddToHostFile { get; set; }
        public string DomainUserName { get; set; }
        public bool EnableLogging { get; set; }
        public string FileFolderLocation { get; set; }
        public string FtpBaseDirectory { get; set; }
        public int FtpPort { get; set; }
        public string IPAddress { get; set; }
        public bool IsActiveDirectory { get; set; }
        public string Password { get; set; }
        public string URLPage { get; set; }
        public string WebSite { get; set; }
        public SelectList FtpServerTypes { get; set; }
        public string SelectedFtpServerType { get; set; }
        public string IpLessFtpSite { get; set; }
        public string VirtualDirectoryName { get; set; }
        /// <summary>
        /// All four of these carry the attribute unconditionally, so each is marked required
        /// whatever SelectedFtpServerType holds.
        /// </summary>
        [LocalizedRequired("ftp-server", "JS1")]
        public string ServuIniFilePath { get; set; }
        public string DefaultDomain { get; set; }
        [LocalizedRequired("ftp-server", "JS2")]
        public string WuFtpd { get; set; }
        [LocalizedRequired("ftp-server", "JS3")]
        public string VsFtpd { get; set; }
        [LocalizedRequired("ftp-server", "JS4")]
        public string Proftpd { get; set; }

        /// <summary>
        /// The constructor is empty, so every property keeps its default: FtpPort is 0, the flags
        /// are false, and the strings and FtpServerTypes are null.
        /// </summary>
        public FtpServerRole()
        {

        }
    }
}
