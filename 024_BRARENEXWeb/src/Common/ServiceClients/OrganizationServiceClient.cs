using fastJSON;
using fastJSON.Extension;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Exchange;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Routes here mix an "organization/" prefix with top-level ones such as
    /// "organization-ad-users" and "sp-add-organization", so each string is kept exactly as the
    /// service expects.
    /// </summary>
    public class OrganizationServiceClient : ServiceClientBase
    {
        /// <summary>
        /// This posts to the same route as GetAllHostedOrganizations. The two calls return the same
        /// data for the same search model.
        /// </summary>
        public OrganizationsModel GetAllExchangeOrganizations(OrganizationSearchModel orgSearch)
        {
            base.ApiUrl = "organization/all-orgs";

            var response = CallPostMethod(orgSearch.SerializeToString());
            return fastJSON.JSON.ToObject<OrganizationsModel>(response.ResponseData.ToString());

        }

        public OrganizationModel AddOrganizations(OrganizationModel orgData)
        {
            base.ApiUrl = "organization/add-organization";

            var response = CallPostMethod(orgData.SerializeToString());
            return fastJSON.JSON.ToObject<OrganizationModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// The id is sent as the whole body and the result is only a status, not the removed
        /// organization.
        /// </summary>
        public StatusModel DeleteOrganization(int organizationId)
        {
            base.ApiUrl = "organization/delete-organization";

            var response = CallPostMethod(organizationId.SerializeToString());
            return fastJSON.JSON.ToObject<StatusModel>(response.ResponseData.ToString());

        }

        public OrganizationModel GetExchangeOrganizationsDetail(int organizationId)
        {
            base.ApiUrl = "organizations/" + organizationId;

            var response = CallGetMethod();
            return response.StatusCode != System.Net.HttpStatusCode.OK ? null : fastJSON.JSON.ToObject<OrganizationModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// The search model carries the paging and filter values, and the result is one list model.
        /// </summary>
        public ActiveDirectoryUsersListModel GetOrganizationADUsers(OrganizationAdUsersSearchModel orgUserSearch)
        {
            base.ApiUrl = "organization-ad-users";

            var response = CallPostMethod(orgUserSearch.SerializeToString());
            return fastJSON.JSON.ToObject<ActiveDirectoryUsersListModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// Groups come back as ExchangeRecipientsModel, the same type GetOrganizationExchangeUsers
        /// returns, so both share one view model.
        /// </summary>
        public ExchangeRecipientsModel GetOrganizationADGroups(ExchangeDistributionListSearchModel orgUserSearch)
        {
            base.ApiUrl = "organization-ad-groups";

            var response = CallPostMethod(orgUserSearch.SerializeToString());
            return fastJSON.JSON.ToObject<ExchangeRecipientsModel>(response.ResponseData.ToString());

        }

        public SharePointOrganizationModel AddSharePointOrganization(SharePointOrganizationModel orgData)
        {
            base.ApiUrl = "sp-add-organization";

            var response = CallPostMethod(orgData.SerializeToString());
            return fastJSON.JSON.ToObject<SharePointOrganizationModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// The route is the same as GetAllExchangeOrganizations. Both calls give the same result
        /// for the same input.
        /// </summary>
        public OrganizationsModel GetAllHostedOrganizations(OrganizationSearchModel orgSearch)
        {
            base.ApiUrl = "organization/all-orgs";

            var response = CallPostMethod(orgSearch.SerializeToString());
            return fastJSON.JSON.ToObject<OrganizationsModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// The id is posted as a bare serialized int, not wrapped in a search model.
        /// </summary>
        public ExchangeRecipientsModel GetOrganizationExchangeUsers(int otganizationId)
        {
            base.ApiUrl = "organization-exchange-users";

            var response = CallPostMethod(otganizationId.SerializeToString());
            return fastJSON.JSON.ToObject<ExchangeRecipientsModel>(response.ResponseData.ToString());

        }

        public ImportOrganizationModel ImportOrganizations(ImportOrganizationModel orgData)
        {
            base.ApiUrl = "organization/import-organization";

            var response = CallPostMethod(orgData.SerializeToString());
            return fastJSON.JSON.ToObject<ImportOrganizationModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// The call returns only a status; sync results have to be read back through the detail or
        /// list calls.
        /// </summary>
        public StatusModel TriggerOrganizationSync(int organizationId)
        {
            base.ApiUrl = "organization/trigger-organization";

            var response = CallPostMethod(organizationId.SerializeToString());
            return fastJSON.JSON.ToObject<StatusModel>(response.ResponseData.ToString());

        }
    }


}
