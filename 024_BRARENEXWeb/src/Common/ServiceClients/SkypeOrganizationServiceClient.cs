using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using BRARENEX.Common.Exceptions;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.Reports;

using BRARENEX.Web.Models.Skype;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for organization calls; each method is a single request through the base class, and
    /// the result comes back without change.
    /// </summary>
    public class SkypeOrganizationServiceClient : ServiceClientBase
    {
        #region Organization

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeOrganizationsModel GetAllSkypeOrganizations(SkypeOrganizationSearchModel orgSearch)
        {
            // The search model is the request payload; any filters or paging come from it.
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeOrganization.GetAll, orgSearch);

            return GetResultModel<SkypeOrganizationsModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeOrganizationModel AddOrganizations(SkypeOrganizationModel orgData)
        {
            // A refusal (a field missing, a name in use, no rights) comes back with its code and description.
            return SendStatus<SkypeOrganizationModel>(ApiRoutes.SkypeOrganization.Add.Method, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, ApiRoutes.SkypeOrganization.Add.Route), orgData);
        }

        /// <summary>
        /// Removes Skype from the organization (the organization and its plans); the back end's
        /// refusal comes back with its code and description.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeUsersErrorModel DeleteOrganization(int organizationId, UserContext claims)
        {
            // The organization id is part of the route, so the delete carries no body.
            ApiRoute route = ApiRoutes.SkypeOrganization.Delete(organizationId);
            return SendStatus<SkypeUsersErrorModel>(route.Method, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, route.Route));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeOrganizationModel GetSkypeOrganizationsDetail(int organizationId)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeOrganization.GetSkypeOrganizationById(organizationId));
            return GetResultModel<SkypeOrganizationModel>(response);
        }

        /// <summary>
        /// One page of the Skype organizations the search asks for.
        /// </summary>
        public SkypeOrganizationsModel ListOrganizations(SkypeOrganizationSearchModel orgSearch, PaginationModel paging)
        {
            orgSearch = orgSearch ?? new SkypeOrganizationSearchModel();
            orgSearch.CurrentPage = paging.CurrentPage;
            orgSearch.PageSize = paging.PageSize;
            orgSearch.SortBy = paging.SortBy;
            orgSearch.SortOrder = paging.SortOrder;
            return GetAllSkypeOrganizations(orgSearch);
        }

        /// <summary>
        /// The Skype organizations of a user (0: the signed-in user).
        /// </summary>
        public IList<SkypeOrganizationModel> ListUserSkypeOrganizations(int userId, UserContext claims)
        {
            var organizations = GetAllSkypeOrganizations(new SkypeOrganizationSearchModel { OwnerId = userId > 0 ? userId : claims.UserId });
            return organizations?.Organizations ?? new List<SkypeOrganizationModel>();
        }

        #endregion Organization

        #region Users

        /// <summary>
        /// The Skype users of the organization (the search's other filters kept); the quota row
        /// is the organization's.
        /// </summary>
        public IList<SkypeUserModel> LoadSkypeUsers(int organizationId, SkypeUserSearchModel search, UserQuotaModel quota, UserContext claims)
        {
            search.OrganizationId = quota.OrganizationId = organizationId;
            // none when the back end answers no list; its page holds the users in result
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.GetAll, search);
            var page = response.IsSuccessStatusCode ? GetResultModel<Newtonsoft.Json.Linq.JObject>(response) : null;
            return page?["result"]?.ToObject<List<SkypeUserModel>>() ?? new List<SkypeUserModel>();
        }

        /// <summary>
        /// Enables Skype for the organization the form names, made on its Skype role first when it is
        /// new (its id is written back), then each user given a name; returns the organization's id (0
        /// when it was refused). The first refusal is handed back in exception.
        /// </summary>
        public int SaveSkypeUserManually(SkypeOrganizationModel organization, IList<SkypeUserModel> users, UserContext claims, out HCClientException exception)
        {
            exception = null;
            if (organization.OrganizationId <= 0)
            {
                organization.SystemName = organization.SystemName ?? organization.OrganizationName;
                organization.DomainName = organization.DomainName ?? organization.SIPDomain;
                var added = AddOrganizations(organization);
                if (!added.IsSuccess)
                {
                    exception = new HCClientException(added.ErrorDesc ?? added.ErrorCode);
                    return 0;
                }
                organization.OrganizationId = added.OrganizationId;
            }

            foreach (var user in users.Where(u => u != null && !string.IsNullOrWhiteSpace(u.SkypeUserName)))
            {
                user.OrganizationId = organization.OrganizationId;
                user.ServerRoleId = organization.ServerRoleId;
                user.SIPDomain = user.SIPDomain ?? organization.SIPDomain;
                HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.Add, user);
                if (!response.IsSuccessStatusCode && exception == null)
                {
                    exception = new HCClientException(user.SkypeUserName + ": " + response.ReasonPhrase);
                }
            }
            return organization.OrganizationId;
        }

        /// <summary>
        /// Enables Skype for the organization with the users of its CSV lines ("user name,display
        /// name"), as SaveSkypeUserManually does.
        /// </summary>
        public int ImportSkypeUsers(SkypeOrganizationModel organization, UserContext claims, out HCClientException exception)
        {
            organization.Users = organization.EndUserCsvFileData
                .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Split(','))
                .Select(fields => new SkypeUserModel { SkypeUserName = fields[0].Trim(), DisplayName = fields.Length > 1 ? fields[1].Trim() : fields[0].Trim() })
                .ToList();
            return SaveSkypeUserManually(organization, organization.Users, claims, out exception);
        }

        #endregion Users

        #region Quota

        private IList<QuotaResourceModel> _resourceLimits;

        /// <summary>
        /// Keeps the quota of the organization's owner as the limits the Skype pages check.
        /// </summary>
        public void SetResourceLimitRules(int organizationId, UserContext claims)
        {
            var organization = GetSkypeOrganizationsDetail(organizationId);
            _resourceLimits = QuotaOf(organization != null && organization.OwnerId > 0 ? organization.OwnerId : claims.UserId);
        }

        /// <summary>
        /// Keeps the user's quota of the domain row's provider as the limits the Skype pages check.
        /// </summary>
        public void SetResourceLimitRules(int userId, UserQuotaModel quota, UserContext claims)
        {
            _resourceLimits = QuotaOf(userId > 0 ? userId : claims.UserId).Where(r => quota.ProviderId <= 0 || r.ProviderId == quota.ProviderId).ToList();
        }

        /// <summary>
        /// The quota resource of this name of a user (0: the signed-in user), from the limits kept
        /// when they are set; of the search's provider when it names one.
        /// </summary>
        public QuotaResourceModel FindQuotaResource(string resourceName, UserQuotaResourceSearchModel search, int userId, UserContext claims)
        {
            int providerId;
            int.TryParse(search.ProviderId?.ToString(), out providerId);
            return (_resourceLimits ?? QuotaOf(userId > 0 ? userId : claims.UserId))
                .FirstOrDefault(r => r.ResourceName == resourceName && (providerId <= 0 || r.ProviderId == providerId));
        }

        private static IList<QuotaResourceModel> QuotaOf(int userId)
        {
            var report = new ReportServiceClient().GetQuotaReport(new QuotaReportSearchModel { UserId = userId });
            return report?.ReportResources ?? new List<QuotaResourceModel>();
        }

        #endregion Quota

    }
}
