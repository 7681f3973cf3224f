using System;
using System.Collections.Generic;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Exceptions;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// An organization's Skype user licences, asked of the licence service like the rest of the licence.
    /// </summary>
    public partial class LicenseTransaction
    {
        public OrganizationLicenseDetailsDto ValidateSkypeUser(SkypeUserDto skypeUser)
        {
            return Granted(Ask<OrganizationLicenseDetailsDto>("skype-user", new
            {
                skypeUser.OrganizationId,
                skypeUser.OrganizationObjectGuid,
                skypeUser.EndPointType,
                skypeUser.IsOnlineUser
            }));
        }

        public OrganizationLicenseDetailsDto GetOrganizationLicenseDetails(Guid organizationObjectGuid)
        {
            var answer = Ask<OrganizationLicenseDetailsDto>("skype-organization", new { OrganizationObjectGuid = organizationObjectGuid });
            return answer.IsSuccess ? answer : null;
        }

        public void ValidateBulkSkypeUsers(SkypeBulkUsersFeasibilityDto input, List<string> sipDomains, OrganizationLicenseDetailsDto licenseDetails)
        {
            Granted(Ask<OrganizationLicenseDetailsDto>("skype-bulk-users", new
            {
                input.OrganizationId,
                OrganizationObjectGuid = input.ObjectId,
                Users = input.Users?.Count ?? 0,
                SipDomains = sipDomains
            }));
        }

        public int GetUserStatus(Guid organizationObjectGuid, bool isOnlineUser)
        {
            var answer = Ask<OrganizationLicenseDetailsDto>("skype-user-status", new { OrganizationObjectGuid = organizationObjectGuid, IsOnlineUser = isOnlineUser });
            return answer.IsSuccess ? answer.LicenseStatus : (int)Models.Skype.Constants.LicenseStatus.Expired;
        }

        public OrganizationLicenseDetail GetLicenseDetails(Guid organizationObjectGuid, bool isP2P)
        {
            var answer = Granted(Ask<OrganizationLicenseDetailsDto>("skype-licence", new { OrganizationObjectGuid = organizationObjectGuid, IsP2P = isP2P }));
            return answer.Details.Find(detail => detail.IsOnline == !isP2P) ?? answer.Details.Find(detail => true);
        }

        /// <summary>
        /// The answer when the licence service granted it; its refusal thrown with its reason otherwise.
        /// </summary>
        private static OrganizationLicenseDetailsDto Granted(OrganizationLicenseDetailsDto answer)
        {
            if (!answer.IsSuccess)
            {
                throw new HCBusinessRuleException(answer.ErrorDesc ?? answer.Message ?? "The licence does not hold the Skype user.");
            }
            return answer;
        }
    }
}
