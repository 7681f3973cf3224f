using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Manages an organization's SIP domains: add, list, view and delete. Every action here runs
    /// behind ValidateRights.
    /// </summary>
    [ValidateRights]
    [System.Web.Http.RoutePrefix("skype/sip-domains")]
    public class SkypeSipDomainController : BaseController
    {

        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly ISkypeSipDomainTransaction _skypeSipDomainTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;

        /// <summary>
        /// All collaborators arrive through the constructor. No null checks are made here, so every
        /// action depends on the container supplying each of them.
        /// </summary>
        public SkypeSipDomainController(ISkypeSipDomainTransaction skypeSipDomainTransaction, 
            IServerResourcesReportTransaction serverResourceTransaction,
            IServersTransaction serversTransaction,
            IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction orgTransaction)
        {
            _userPermissionsTransaction = userPermTransaction;
            _skypeSipDomainTransaction = skypeSipDomainTransaction;
            _organizationTransaction = orgTransaction;
            _serversTransaction = serversTransaction;
            _serverResourceTransaction = serverResourceTransaction;
        }

        #region AddSipDomain

        [ValidateModel]
        [System.Web.Http.HttpPost]
        [Audit("SkypeSipDomain", "AddSkypeSipDomain", "", "input.SIPDomainName")]
        [System.Web.Http.Route("")]
        public HttpResponseMessage AddSkypeSipDomain(SkypeSipDomainDto input)
        {
            var organization = GetOrganization(input.OrganizationId);
            if (organization == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
            }
            input.ApiUserId = input.AddedBy = ApiUserId;
            var sipDomain = _skypeSipDomainTransaction.AddSipDomain(input, _serversTransaction.GetServerRoleDetails(organization.ServerRoleId));
            return ActionContext.Request.CreateResponse(sipDomain.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, sipDomain);
        }

        #endregion AddSipDomain

        #region ListSipDomain

        /// <summary>
        /// Return a paginated result with list of SIP domains found
        /// </summary>
        [ValidateModel]
        [System.Web.Http.Route("")]
        [System.Web.Http.HttpGet]
        public HttpResponseMessage ListSipDomains([FromUri]SkypeSipDomainSearchDto searchDetails)
        {
            searchDetails = searchDetails ?? new SkypeSipDomainSearchDto();
            if (searchDetails.OrganizationId > 0 && GetOrganization(searchDetails.OrganizationId) == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
            }
            // Without an organization, the caller's own SIP domains are listed.
            searchDetails.OwnerId = searchDetails.OrganizationId > 0 ? 0 : ApiUserId;
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, _skypeSipDomainTransaction.ListSipDomains(searchDetails));
        }

        #endregion ListSipDomain

        #region GetSipDomainDetails

        /// <summary>
        /// Return the details of a SIP domain, given its ID
        /// </summary>
        [System.Web.Http.Route("{sipDomainId:int:min(1)}", Name = "GetSipDomainDetails")]
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetSipDomainDetails(int sipDomainId)
        {
            var sipDomain = GetSipDomain(sipDomainId);
            if (sipDomain == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SkypeMessages.SipDomainNotFound);
            }
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, sipDomain);
        }

        #endregion GetSipDomainDetails

        #region DeleteSipDomain

        /// <summary>
        /// Delete a SIP domain, given its ID
        /// </summary>
        [System.Web.Http.Route("{sipDomainId:int:min(1)}")]
        [System.Web.Http.HttpDelete]
        public HttpResponseMessage DeleteSipDomain(int sipDomainId)
        {
            if (GetSipDomain(sipDomainId) == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SkypeMessages.SipDomainNotFound);
            }
            var status = _skypeSipDomainTransaction.DeleteSipDomain(new SkypeSipDomainDeleteDto { SIPDomainId = sipDomainId, DeleteBy = ApiUserId });
            return ActionContext.Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }

        #endregion DeleteSipDomain

        #region Helpers

        /// <summary>
        /// The organization, when the caller has rights over its owner.
        /// </summary>
        private OrganizationDto GetOrganization(int organizationId)
        {
            var organization = _organizationTransaction.GetOrganizationDetails(organizationId);
            return organization != null && HasRights(organization.OwnerId) ? organization : null;
        }

        /// <summary>
        /// The SIP domain, when the caller has rights over its owner.
        /// </summary>
        private SkypeSipDomainDto GetSipDomain(int sipDomainId)
        {
            var sipDomain = _skypeSipDomainTransaction.GetSipDomainDetails(sipDomainId);
            return sipDomain != null && HasRights(sipDomain.OwnerId) ? sipDomain : null;
        }

        private bool HasRights(int ownerId)
        {
            return ApiUserId != 0 && (ownerId == 0 || ownerId == ApiUserId || _userPermissionsTransaction.ValidateRights(ConditionalApiUserId, ownerId));
        }

        #endregion
    }
}
