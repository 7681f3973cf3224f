using System.Dynamic;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for SIP domain endpoints (skype/sip-domains); single domains are addressed by their id.
    /// </summary>
    public class SkypeSIPDomainsServiceClient : ServiceClientBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeSIPDomainsModel GetAllSkypeSIPDomains(SkypeSIPDomainSearchModel orgSearch)
        {
            // Search text is lower-cased and trimmed; blank text is left out.
            orgSearch.SIPDomainName = !string.IsNullOrWhiteSpace(orgSearch.SIPDomainName) ? orgSearch.SIPDomainName.ToLower().Trim() : null;
            var sipDomains = GetResultModel<SkypeSIPDomainsModel>(GetResponse(ApiRoutes.SkypeSipDomains.GetAll, orgSearch));
            return sipDomains;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeSIPDomainModel AddSkypeSIPDomain(SkypeSIPDomainModel orgData)
        {
            // The body is the domain model as JSON; the back end sends no success flag: the outcome is the answer's status.
            return SendStatus<SkypeSIPDomainModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, ApiRoutes.SkypeSipDomains.Add.Route), orgData);
        }


        /// <summary>
        /// Deletes a SIP domain by its id
        /// </summary>
        /// <param name="sipDomainId"></param>
        /// <param name="organizationId">the organization the domain belongs to (the back end checks it)</param>
        /// <returns>StatusModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteSkypeSIPDomain(int sipDomainId, int organizationId = 0)
        {
            // The id is put in the path unchecked, so zero or negative values are sent as is.
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, ApiRoutes.SkypeSipDomains.ById(sipDomainId).Route).AddParameter("OrganizationId", organizationId));

        }

        /// <summary>
        /// get Skype SkypeSIPDomain detail
        /// </summary>
        /// <param name="sipDomainId"></param>
        /// <returns>SkypeSIPDomainModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeSIPDomainModel GetSkypeSkypeSIPDomainDetail(int sipDomainId)
        {
            var rolesData = GetResultModel<SkypeSIPDomainModel>(GetResponse(ApiRoutes.SkypeSipDomains.ById(sipDomainId)));
            return rolesData;
        }
    }
}
