/*
 * Describes one FTP site on a server, with its server type, names, a configuration path and status
 * fields.
 */
namespace BRARENEX.Workflow.Apis.Models.FtpServer
{
    public class FtpSiteDto : Shared.StatusDto
    {
        public int ServerId { get; set; }

        public string FtpServerType { get; set; }

        public string SiteName { get; set; }

        public string FtpSiteName { get; set; }

        public string ServUiniPath { get; set; }

    }
}
