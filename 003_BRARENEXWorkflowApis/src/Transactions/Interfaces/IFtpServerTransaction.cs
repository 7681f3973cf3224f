/*
 * Contract listing the FTP sites that match an FtpSiteDto.
 */
using BRARENEX.Workflow.Apis.Models.FtpServer;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IFtpServerTransaction

    {
        FtpSitesDto GetFtpSiteList(FtpSiteDto ftpSite);
    }
}
