/*
 * Contract returning all hosting services that match a HostingServiceSearchDto, as one
 * HostingServicesDto.
 */
using BRARENEX.Workflow.Apis.Models.FtpServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IHostingServiceTransaction

    {
        HostingServicesDto GetAllHostingServices(HostingServiceSearchDto input);
    }
}
