/*
 * Declares Office 365 user operations. Adding a user needs a ServerRoleDto, and licences are added
 * and removed through the same O365UpdateLicenseDto. Users are listed by search, read by id,
 * deleted by passing the whole user DTO, and given a new password through a password DTO.
 */
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IO365UserTransaction
    {
        O365UserDto AddO365User(O365UserDto o365User, ServerRoleDto serverRoleDetails);
        StatusDto AddO365UserLicenses(O365UpdateLicenseDto o365User);
        StatusDto RemoveO365UserLicenses(O365UpdateLicenseDto o365User);

        O365UserListDto GetAllO365Users(O365UserSearchDto userSearch);

        O365UserDto GetO365UserDetails(int o365UserId);
        StatusDto DeleteO365User(O365UserDto o365User);
        StatusDto ChangeO365UserPassword(Office365UserPasswordDto office365UserPasswordDto);
    }
}
