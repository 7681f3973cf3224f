/*
 * Carries FTP server role settings for data-annotation validation; the other four strings are
 * optional.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class FtpServerRole
    {
        public string SelectedFtpServerType { get; set; }
        public string IpLessFtpSite { get; set; }
        public string VirtualDirectoryName { get; set; }

        /// <summary>
        /// Required fails on null, empty or whitespace-only text. All four marked fields need
        /// values whatever SelectedFtpServerType holds.
        /// </summary>
        [Required]
        public string ServuIniFilePath { get; set; }

        public string DefaultDomain { get; set; }

        [Required]
        public string WuFtpd { get; set; }

        [Required]
        public string VsFtpd { get; set; }

        [Required]
        public string Proftpd { get; set; }
    }
}
