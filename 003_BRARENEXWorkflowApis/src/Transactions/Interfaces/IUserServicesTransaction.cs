/*
 * Declares bulk user disabling and advanced deletion, plus suspend/resume and enable/disable for
 * one user. isDisabled is passed as an int.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IUserServicesTransaction
    {
        StatusDto DisableUsers();

        StatusDto AdvancedDelete();

        bool SuspendResumeResources(int userId, int ownerId, bool isSuspend);

        bool EnabledDisabledUsers(int ownerId, int userId, int isDisabled);
    }
}
