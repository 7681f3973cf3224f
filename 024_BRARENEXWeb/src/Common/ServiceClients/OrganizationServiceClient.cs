/*
 * Client calls for Exchange, SharePoint and hosted organizations and their Active Directory users
 * and groups. Most methods set the inherited ApiUrl just before CallPostMethod or CallGetMethod
 * reads it, then parse ResponseData with fastJSON. AddOrganizations and DeleteOrganization instead
 * build the full address from WebConfig.ServiceRootUrl and go through SendStatus. Import and sync
 * go through Post or Put, and Answered turns the reply into a ServiceCallResponse.
 */
using fastJSON;
using fastJSON.Extension;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Exchange;

namespace BRARENEX.Web.Common.ServiceClients
{
    public partial class OrganizationServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Posts the search model to "organization/all-orgs". GetAllHostedOrganizations sends the
        /// same model to the same route and parses the same type, so the two return alike for the
        /// same search.
        /// </summary>
        public OrganizationsModel GetAllExchangeOrganizations(OrganizationSearchModel orgSearch)
        {
            base.ApiUrl = "organization/all-orgs";

            var response = CallPostMethod(orgSearch.SerializeToString());
            return fastJSON.JSON.ToObject<OrganizationsModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// Only SystemName, OwnerId, ServerRoleId and DefaultDomain of orgData go in the body, so
        /// other fields set on the model don't reach the back end.
        /// </summary>
        public OrganizationModel AddOrganizations(OrganizationModel orgData)
        {
            // made on the Exchange server of its role (its OU under the role's root OU, with its default domain); a refusal carries its reason
            return SendStatus<OrganizationModel>(System.Net.Http.HttpMethod.Post, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BRARENEX.Common.Configurations.WebConfig.ServiceRootUrl, "organizations/exchange"),
                new { orgData.SystemName, orgData.OwnerId, orgData.ServerRoleId, orgData.DefaultDomain });

        }

        public StatusModel DeleteOrganization(int organizationId)
        {
            // the organizations of this page are Exchange's; the back end deletes one from its role (one not found is a refusal, not an exception)
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BRARENEX.Common.Configurations.WebConfig.ServiceRootUrl, "organizations/" + organizationId + "/exchange"));

        }

        public OrganizationModel GetExchangeOrganizationsDetail(int organizationId)
        {
            base.ApiUrl = "organizations/" + organizationId;

            var response = CallGetMethod();
            // Any status other than 200 gives null without reading the body, so callers see a
            // missing or refused organization as null.
            return response.StatusCode != System.Net.HttpStatusCode.OK ? null : fastJSON.JSON.ToObject<OrganizationModel>(response.ResponseData.ToString());

        }

        public ActiveDirectoryUsersListModel GetOrganizationADUsers(OrganizationAdUsersSearchModel orgUserSearch)
        {
            base.ApiUrl = "organization-ad-users";

            var response = CallPostMethod(orgUserSearch.SerializeToString());
            return fastJSON.JSON.ToObject<ActiveDirectoryUsersListModel>(response.ResponseData.ToString());

        }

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

        public OrganizationsModel GetAllHostedOrganizations(OrganizationSearchModel orgSearch)
        {
            base.ApiUrl = "organization/all-orgs";

            var response = CallPostMethod(orgSearch.SerializeToString());
            return fastJSON.JSON.ToObject<OrganizationsModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// The organization id alone is serialized as the request body to a fixed route.
        /// </summary>
        public ExchangeRecipientsModel GetOrganizationExchangeUsers(int otganizationId)
        {
            base.ApiUrl = "organization-exchange-users";

            var response = CallPostMethod(otganizationId.SerializeToString());
            return fastJSON.JSON.ToObject<ExchangeRecipientsModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// ServerRoleId is kept when above zero, else Id takes its place. For example, ServerRoleId
        /// 0 with Id 7 posts 7, while ServerRoleId 3 with Id 7 keeps 3. The caller's model is
        /// changed in place before the post.
        /// </summary>
        public ServiceCallResponse ImportOrganization(ImportOrganizationModel orgData)
        {
            // the connector chosen (the model's Id) is the Exchange role the organization is on
            orgData.ServerRoleId = orgData.ServerRoleId > 0 ? orgData.ServerRoleId : orgData.Id;
            // The import's result is mapped to an empty message, and a refusal's reason is passed
            // through unchanged.
            return Answered(Post("organizations/import", orgData), imported => string.Empty, null, reason => reason);

        }

        /// <summary>
        /// The answer's "Message" field becomes the result text, and an absent one becomes an empty
        /// string.
        /// </summary>
        public ServiceCallResponse TriggerSync(int organizationId, string userName)
        {
            // the back end syncs for the user its token names (userName is that user)
            return Answered(Put("organizations/" + organizationId + "/trigger-sync"), status => (string)status["Message"] ?? string.Empty, null, reason => reason);

        }
    }


}
