/*
 * Declares a sync of SharePoint resources for an API user, with optional logging and an
 * organization id that defaults to 0.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ISharePointServiceTransaction
    {
        StatusDto SyncSharePointResources(int apiUserId, bool logging = false, int orgId = 0);
    }
}
