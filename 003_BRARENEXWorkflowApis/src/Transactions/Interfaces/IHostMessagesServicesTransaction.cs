/*
 * Contract with two parameterless operations, each reporting only a StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IHostMessagesServicesTransaction
    {
        StatusDto GetHostMessages();
        StatusDto PushSplaReport();
    }
}
