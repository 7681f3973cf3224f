/*
 * Declares SharePoint user operations: add, search, read by int id, and delete through a dedicated
 * delete dto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Office365;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IOffice365SharePointUserTransaction
    {
        Office365SharePointUserDto AddOffice365SharePointUser(Office365SharePointUserDto sharePointUserDto);

        Office365SharePointUserListDto GetAllOffice365SharePointUsers(Office365SharePointUserSearchDto searchDetails);

        Office365SharePointUserDto GetOffice365SharePointUserDetails(int sharePointUserId);

        StatusDto DeleteOffice365SharePointUser(Office365SharePointUserDeleteDto deleteDto);
    }
}
