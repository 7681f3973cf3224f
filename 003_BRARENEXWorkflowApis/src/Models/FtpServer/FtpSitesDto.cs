/*
 * Wraps a list of FTP sites together with the inherited status fields.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.FtpServer
{
    public class FtpSitesDto : Shared.StatusDto
    {
        public IList<FtpSiteDto> FtpSites { get; set; }
    }
}
