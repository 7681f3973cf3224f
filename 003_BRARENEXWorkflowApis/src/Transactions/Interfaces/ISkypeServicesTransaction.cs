/*
 * Declares a sync of Skype resources for an API user, with optional logging and an organization id
 * that defaults to 0.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ISkypeServicesTransaction
    {
        StatusDto SyncSkypeResources(int apiUserId, bool logging = false, int orgId = 0);
    }
}
