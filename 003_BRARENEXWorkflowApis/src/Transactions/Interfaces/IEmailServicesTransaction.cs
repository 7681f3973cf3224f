/*
 * Declares one member, SendEmails, which reports its outcome as a StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IEmailServicesTransaction
    {
        StatusDto SendEmails();
    }
    
}
