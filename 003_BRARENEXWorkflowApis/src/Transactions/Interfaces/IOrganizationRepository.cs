using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Office365Skype;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The organizations table and the searches OrganizationTransaction makes on it
    /// (DalFactory.GetRepository&lt;IOrganizationRepository&gt;(scope)).
    /// </summary>
    public interface IOrganizationRepository
    {
        Organization FirstOrDefault(Expression<Func<Organization, bool>> predicate);

        IEnumerable<Organization> GetAll(Expression<Func<Organization, bool>> predicate);

        void Delete(Organization entity);

        OrganizationsDto SearchOrganizations(OrganizationSearchDto orgSearch);

        OrganizationDto GetOrganizationDetails(int organizationId);

        OrganizationDto GetOrganizationDetails(int organizationId, string roleName);

        OrganizationDto GetOrganizationRecipients(string organizationName);

        Organization AddUpdateOrganization(Organization organization);

        CloudUsersDto SearchUserPlans(UserPlanSearchDto search, bool activeOnly, int userId);

        O365OrganizationsDto SearchO365Organizations(O365OrganizationSearchDto orgSearch, int serverRoleId);

        O365OrganizationDto GetO365OrganizationDetails(int organizationId);

        Office365OffersDto SearchO365Offers(string category, int serverRoleId);

        StatusDto UpdateO365OffersBillingCycle(string category, int serverRoleId);

        Office365PartnerListDto GetPartners(int serverRoleId);

        Office365PartnerMpnProfileDto GetPartnerByMpnId(int serverRoleId, string mpnId);

        O365ResellerRelationshipUrlDto GetResellerRelationshipUrl(int serverRoleId);
    }

    /// <summary>
    /// The panel's accounts (users), as OrganizationTransaction finds an organization's owner.
    /// </summary>
    public interface IAPIUserRepository
    {
        User FirstOrDefault(Expression<Func<User, bool>> predicate);
    }

    /// <summary>
    /// The plans table as OrganizationTransaction finds and drops an organization's plans.
    /// </summary>
    public interface IPlanRepository
    {
        Plan FirstOrDefault(Expression<Func<Plan, bool>> predicate);

        void Delete(Plan entity);
    }

    /// <summary>
    /// The directory objects kept for the organizations (from the local database).
    /// </summary>
    public interface IExchangeServerRepository
    {
        ExchangeRecipientListDto GetOrganizatonADUsersList(int organizationId, int serverProviderId, int activeDirectoryTrustId);

        ExchangeRecipientListDto GetOrganizatonADGroupsList(OrganizationExistingRecipientsDto recipientsDto);

        OrganizationDto GetOrganizationRecipients(string organizationName);

        OrganizationDto GetOrganizationRecipients(int organizationId);
    }
}
