using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ServerRoles
{
    /// <summary>
    /// Holds the FTP server choice and the config path for each supported server type; required
    /// fields show localized messages.
    /// </summary>
    public class FtpServerRole
    {
        /// <summary>
        /// A SelectList is not rebuilt from posted form data, so it must be refilled before the
        /// view is shown again.
        /// </summary>
        public SelectList FtpServerTypes { get; set; }
        public string SelectedFtpServerType { get; set; }
        public string IpLessFtpSite { get; set; }
        public string VirtualDirectoryName { get; set; }
        /// <summary>
        /// The message key is looked up within the "ftp-server" section. These required checks do
        /// not depend on SelectedFtpServerType.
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

        public FtpServerRole()
        {

        }
    }
}
