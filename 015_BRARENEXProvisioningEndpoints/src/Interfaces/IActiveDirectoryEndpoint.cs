/*
 * Declares the contract for an Active Directory provisioning endpoint. ConnectTo receives a
 * ServiceDetailDto, and every other member takes one or two request DTOs or strings and returns a
 * DTO. The members cover organizational units, organizations, users, groups and generic directory
 * objects. Most mutating members report only a StatusPDto. The interface extends IDisposable, so
 * whoever creates an implementation owns its disposal.
 */
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.ActiveDirectory;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using System;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    public interface IActiveDirectoryEndpoint : IDisposable
    {
        void ConnectTo(ServiceDetailDto serviceDetail);

      OrganizationalUnitListPDto GetChildOUs(ActiveDirectorySettingsPDto activeDirectorySettingsPDto, string parentOU);
        ExchangeRecipientListPDto GetOrganizationADUsers(ActiveDirectoryOrganizationPDto orgInfo);
        /// <summary>
        /// listType is a plain string, so the type system does not restrict its values; the
        /// accepted set is whatever an implementation checks for.
        /// </summary>
        ExchangeRecipientListPDto GetOrganizationADGroups(ActiveDirectoryOrganizationPDto orgInfo, string listType);
       StatusPDto CheckADConnectivity(ActiveDirectorySettingsPDto activeDirectorySettingsPDto);
        OrganizationUnitDnPDto GetADDomainDN(ActiveDirectorySettingsPDto activeDirectorySettingsPDto);
        /// <summary>
        /// The return type is written fully qualified, which binds it to the ActiveDirectory DTO
        /// namespace even if another imported namespace declares a type with the same name.
        /// </summary>
        BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto GetDomainControllers(ActiveDirectorySettingsPDto activeDirectorySettingsPDto);
        StatusPDto CreateActiveDirectoryOrganization(ActiveDirectoryOrganizationPDto orgInfo);
        StatusPDto SetUserPassword(ActiveDirectoryUserPDto orgInfo);
        ActiveDirectoryUserPropertiesPDto GetUserProperties(ActiveDirectoryUserPDto orgInfo);
        StatusPDto UpdateUserProperties(ActiveDirectoryUserPropertiesPDto orgInfo);
        StatusPDto DeleteActiveDirectoryOrganization(ActiveDirectoryOrganizationPDto organization);
        StatusPDto CheckOrganizationExists(ActiveDirectoryOrganizationPDto organization);
        ActiveDirectoryUsersListPDto GetOrganizationUsers(ActiveDirectoryOrganizationPDto orgInfo);
        ActiveDirectoryUsersListPDto GetExistingOrganizationUsers(ExistingUsersPDto orgInfo);

        /// <summary>
        /// Creation returns an ActiveDirectoryUserPDto rather than a StatusPDto, so callers get a
        /// user DTO back, unlike the delete, enable and disable members.
        /// </summary>
        ActiveDirectoryUserPDto CreateActiveDirectoryUser(ActiveDirectoryUserPDto adUser);

        StatusPDto DeleteActiveDirectoryUser(ActiveDirectoryUserPDto userPDto);
        StatusPDto UpdatePasswordSettings(ActiveDirectoryPasswordPropertiesPDto passwordPDto);
        ActiveDirectoryUsersListPDto GetObjectsByProperty(ActiveDirectorySearchPDto search);

        ActiveDirectoryObjectPDto CreateActiveDirectoryObject(ActiveDirectoryObjectPDto adObject);

        StatusPDto DeleteActiveDirectoryObject(ActiveDirectoryObjectPDto userPDto);

        StatusPDto UpdateGroupMembers(ActiveDirectoryGroupUpdatePDto group);

        StatusPDto DisableUserAccount(ActiveDirectoryUserPDto adUser);
        StatusPDto EnableUserAccount(ActiveDirectoryUserPDto adUser);

        ActiveDirectoryGroupMembersPDto GetGroupMembers(ActiveDirectoryGroupMemberInputPDto input);

        StatusPDto UpdateGroupAdmin(ActiveDirectoryGroupAdminPDto group);

    }
}
