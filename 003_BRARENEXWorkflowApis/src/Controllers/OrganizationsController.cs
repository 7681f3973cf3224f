/*
 * Web API endpoints under "organizations" list, read, create, import and delete organizations on
 * Exchange, SharePoint, Skype and Active Directory server roles, list an organization's mailboxes,
 * existing users and groups, and start an Exchange resource sync. Every action checks the caller's
 * rights through HasRights, either directly on an owner id or through GetOrganization. Create and
 * import actions fill in the owner, stamp the caller's id, look up the server role details by
 * ServerRoleId and hand both to the organization transaction. Created and Deleted then turn the
 * returned StatusDto into 201 or 200 on success and 400 otherwise. Single-organization actions
 * load the stored record first, so a missing and a forbidden organization both answer 404.
 */
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("organizations")]
    [ValidateRights]
    public class OrganizationsController : BaseController
    {
        #region Properties
        /// <summary>
        /// Backs every list, read, create, import and delete call; the rest of the injected
        /// transactions are held alongside it.
        /// </summary>
        private readonly IOrganizationTransaction _organizationTransaction;
        /// <summary>
        /// Answers whether the caller may act for another owner; only HasRights uses it.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IExchangeMailDomainTransaction _exchangeMailDomainTransaction;
        /// <summary>
        /// Turns a ServerRoleId into the role details that create, import and delete-sub-OU calls
        /// need.
        /// </summary>
        private readonly IServersTransaction _serversTransaction;
        private readonly ICustomerSettingTransaction _customerSettingTransaction;
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;
        private readonly ISharePointSiteTransaction _spSiteTransaction;
        private readonly ISkypeSipDomainTransaction _skypeSipDomainTransaction;
        /// <summary>
        /// Runs the Exchange resource sync started by TriggerOrganizationSync.
        /// </summary>
        private readonly IExchangeServicesTransaction _exchangeServicesTransaction;
        #endregion

        #region Constructores
        /// <summary>
        /// Parameter order differs from field order and from the parameter names, so each argument
        /// is matched to its field by type in the assignments below.
        /// </summary>
        public OrganizationsController(IServerResourcesReportTransaction serverResourceTransaction, IOrganizationTransaction organizationTransaction, IUserPermissionsTransaction userTransaction, IExchangeMailDomainTransaction mailDomainTransaction, IServersTransaction serversTransaction, ICustomerSettingTransaction customerSettingTransaction, ISharePointSiteTransaction spSiteTransaction, ISkypeSipDomainTransaction sipDomainTransaction, IExchangeServicesTransaction mailboxServiceTransaction)
        {
            _organizationTransaction = organizationTransaction;
            _userPermissionsTransaction = userTransaction;
            _exchangeMailDomainTransaction = mailDomainTransaction;
            _serversTransaction = serversTransaction;
            _customerSettingTransaction = customerSettingTransaction;
            _serverResourceTransaction = serverResourceTransaction;
            _spSiteTransaction = spSiteTransaction;
            _skypeSipDomainTransaction = sipDomainTransaction;
            _exchangeServicesTransaction = mailboxServiceTransaction;
        }
        #endregion
        #region Organizations APIs

        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllOrganizations([FromUri] OrganizationSearchDto orgSearch)
        {
            // A null role name leaves the role filter to whatever RoleName the query string
            // carried, possibly none.
            return Organizations(orgSearch, null);
        }

        [Route("{organizationId:int:min(0)}", Name = "GetOrganizationDetails")]
        [HttpGet]
        public HttpResponseMessage GetOrganizationDetails(int organizationId)
        {
            // Null covers both an unknown id and an organization whose owner the caller has no
            // rights over.
            var organization = GetOrganization(organizationId);
            if (organization == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
            }
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, organization);
        }

        [Route("import")]
        [ValidateModel]
        [HttpPost]
        [Audit("Organizations", "ImportOrganization", "", "input.SystemName")]
        public HttpResponseMessage ImportOrganization(ImportOrganizationDto input)
        {
            // An owner id of zero or less means "myself": with ApiUserId 7 and OwnerId 0, OwnerId
            // becomes 7 and HasRights(7) passes on the equality check.
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            // The caller is stamped as both the acting API user and AddedBy, overwriting whatever
            // the body sent.
            input.ApiUserId = input.AddedBy = ApiUserId;
            // The server role details are looked up from the body's ServerRoleId before the import
            // runs; Created maps the result to 201 or 400.
            return Created(_organizationTransaction.ImportOrganization(input, _serversTransaction.GetServerRoleDetails(input.ServerRoleId)));
        }

        [Route("exchange")]
        [HttpPost]
        [ValidateModel]
        [Audit("Organizations", "AddExchangeOrganization", "", "input.SystemName")]
        public HttpResponseMessage AddExchangeOrganization(OrganizationDto input)
        {
            // Same owner defaulting and rights check as the import action, so a caller creates
            // organizations either for itself or for an owner it has rights over.
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            input.ApiUserId = input.AddedBy = ApiUserId;
            return Created(_organizationTransaction.AddVirtualOrganization(input, _serversTransaction.GetServerRoleDetails(input.ServerRoleId)));
        }

        [Route("{organizationId:int:min(0)}/exchange")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Organizations", "DeleteExchangeOrganization", "organizationId", "")]
        public HttpResponseMessage DeleteExchangeOrganization(int organizationId)
        {
            // The delete method group is invoked by Deleted only after the organization is found
            // and the caller's rights are confirmed.
            return Deleted(organizationId, _organizationTransaction.DeleteExchangeOrganization);
        }

        [Route("exchange")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllExchangeOrganizations([FromUri] OrganizationSearchDto orgSearch)
        {
            // The fixed role name replaces any RoleName sent in the query, so this route only ever
            // filters on the Exchange role.
            return Organizations(orgSearch, OrganizationTransaction.ExchangeRole);
        }

        [Route("{organizationId:int:min(0)}/exchange/mailboxes")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllExchangeSystemMailboxes(int organizationId)
        {
            var organization = GetOrganization(organizationId);
            if (organization == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
            }
            // Mailboxes are looked up by the stored organization's server role, system name and OU
            // path, not by values from the request.
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, _organizationTransaction.GetAllListsOfUserMailboxWithDetails(organization.ServerRoleId, organization.SystemName, organization.OUPath));
        }

        [Route("sharepoint")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllSharePointOrganizations([FromUri] OrganizationSearchDto orgSearch)
        {
            return Organizations(orgSearch, OrganizationTransaction.SharePointRole);
        }

        [Route("sharepoint")]
        [HttpPost]
        [ValidateModel]
        [Audit("Organizations", "AddSharePointOrganization", "", "input.SystemName")]
        public HttpResponseMessage AddSharePointOrganization(SharePointOrganizationDto input)
        {
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            // Only ApiUserId is stamped here; AddedBy is left as the body sent it, unlike the
            // Exchange, import and Active Directory create actions.
            input.ApiUserId = ApiUserId;
            return Created(_organizationTransaction.AddSharePointOrganization(input, _serversTransaction.GetServerRoleDetails(input.ServerRoleId)));
        }

        [Route("{organizationId:int:min(0)}/sharepoint")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Organizations", "DeleteSharePointOrganization", "organizationId", "")]
        public HttpResponseMessage DeleteSharePointOrganization(int organizationId)
        {
            return Deleted(organizationId, _organizationTransaction.DeleteSharePointOrganization);
        }

        [Route("skype")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllSkypeOrganizations([FromUri] OrganizationSearchDto orgSearch)
        {
            return Organizations(orgSearch, OrganizationTransaction.SkypeRole);
        }

        [Route("skype")]
        [HttpPost]
        [ValidateModel]
        [Audit("Organizations", "AddSkypeOrganization", "", "input.SystemName")]
        public HttpResponseMessage AddSkypeOrganization(SkypeOrganizationDto input)
        {
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            // As with SharePoint, AddedBy is not set from the caller here.
            input.ApiUserId = ApiUserId;
            return Created(_organizationTransaction.AddSkypeOrganization(input, _serversTransaction.GetServerRoleDetails(input.ServerRoleId)));
        }

        [Route("{organizationId:int:min(0)}/skype")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Organizations", "DeleteSkypeOrganization", "organizationId", "")]
        public HttpResponseMessage DeleteSkypeOrganization(int organizationId)
        {
            return Deleted(organizationId, _organizationTransaction.DeleteSkypeOrganization);
        }

        /// <summary>
        /// The min(1) constraint means organization id 0 does not match this route, while the list
        /// and detail routes accept 0.
        /// </summary>
        [Route("{organizationId:int:min(1)}/existing-users", Name = "GetExistingOrganizationUsers")]
        [HttpGet]
        public HttpResponseMessage GetExistingOrganizationUsers(int organizationId, [FromUri] OrganizationAdUsersSearchDto orgAdUsersSearchDto)
        {
            var organization = GetOrganization(organizationId);
            if (organization == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
            }
            // A request with no query parameters binds a null DTO; an empty one stands in so the
            // ServerRoleId and trust id reads below do not fail.
            orgAdUsersSearchDto = orgAdUsersSearchDto ?? new OrganizationAdUsersSearchDto();
            // A query ServerRoleId above zero overrides the organization's own role: ServerRoleId
            // 0 uses the stored role, ServerRoleId 5 uses role 5.
            var serverRoleId = orgAdUsersSearchDto.ServerRoleId > 0 ? orgAdUsersSearchDto.ServerRoleId : organization.ServerRoleId;
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, _organizationTransaction.GetExistingOrganizationUsers(serverRoleId, organizationId, orgAdUsersSearchDto.ActiveDirectoryTrustId));
        }

        [Route("{organizationId:int:min(1)}/groups", Name = "GetOrganizationADGroups")]
        [HttpGet]
        public HttpResponseMessage GetOrganizationADGroups(int organizationId, [FromUri] OrganizationExistingRecipientsDto organizationExistingRecipients)
        {
            var organization = GetOrganization(organizationId);
            if (organization == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
            }
            organizationExistingRecipients = organizationExistingRecipients ?? new OrganizationExistingRecipientsDto();
            // Organization id and name always come from the route and stored record, overwriting
            // any sent in the query; only ServerRoleId may come from the caller.
            organizationExistingRecipients.OrganizationId = organizationId;
            organizationExistingRecipients.OrganizationName = organization.SystemName;
            organizationExistingRecipients.ServerRoleId = organizationExistingRecipients.ServerRoleId > 0 ? organizationExistingRecipients.ServerRoleId : organization.ServerRoleId;
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, _organizationTransaction.GetOrganizationADGroups(organizationExistingRecipients));
        }

        [Route("active-directory")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllActiveDirectoryOrganizations([FromUri] OrganizationSearchDto orgSearch)
        {
            return Organizations(orgSearch, OrganizationTransaction.ActiveDirectoryRole);
        }

        [Route("active-directory")]
        [HttpPost]
        [ValidateModel]
        [Audit("Organizations", "AddActiveDirectoryOrganization", "", "input.SystemName")]
        public HttpResponseMessage AddActiveDirectoryOrganization(ActiveDirectoryOrganizationDto input)
        {
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            input.ApiUserId = input.AddedBy = ApiUserId;
            return Created(_organizationTransaction.AddActiveDirectoryOrganization(input, _serversTransaction.GetServerRoleDetails(input.ServerRoleId)));
        }

        [Route("{organizationId:int:min(1)}/active-directory/sub-ou")]
        [HttpPost]
        [ValidateModel]
        [Audit("Organizations", "AddActiveDirectorySubOrganization", "", "input.SystemName")]
        public HttpResponseMessage AddActiveDirectorySubOrganization(ActiveDirectorySubOrganizationDto input)
        {
            // The parent is looked up by the body's OrganizationId, not the route's
            // organizationId, and rights are checked against that parent's owner.
            var organization = GetOrganization(input.OrganizationId);
            if (organization == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
            }
            // Owner and system name are copied from the parent so the sub-OU cannot be attached to
            // a different owner or name than the parent holds.
            input.OwnerId = organization.OwnerId;
            input.SystemName = organization.SystemName;
            input.ApiUserId = input.AddedBy = ApiUserId;
            // Server role details come from the parent's stored role, not from the body.
            return Created(_organizationTransaction.AddActiveDirectorySubOrganization(input, _serversTransaction.GetServerRoleDetails(organization.ServerRoleId)));
        }

        /// <summary>
        /// The sub-OU named by its distinguished name (ouDn, in the query) comes off the organization's OU.
        /// </summary>
        [Route("{organizationId:int:min(1)}/active-directory/sub-ou")]
        [HttpDelete]
        [Audit("Organizations", "DeleteActiveDirectorySubOrganization", "organizationId", "")]
        public HttpResponseMessage DeleteActiveDirectorySubOrganization(int organizationId, string ouDn)
        {
            var organization = GetOrganization(organizationId);
            if (organization == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
            }
            // ouDn is passed through as given, together with the stored organization and its
            // server role details.
            var result = _organizationTransaction.DeleteActiveDirectorySubOrganization(organization, ouDn, _serversTransaction.GetServerRoleDetails(organization.ServerRoleId));
            // Success answers 200 rather than 201, since this removes rather than creates.
            return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }

        [Route("{organizationId:int:min(0)}/active-directory")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Organizations", "DeleteActiveDirectoryOrganization", "organizationId", "")]
        public HttpResponseMessage DeleteActiveDirectoryOrganization(int organizationId)
        {
            return Deleted(organizationId, _organizationTransaction.DeleteActiveDirectoryOrganization);
        }

        [Route("{organizationId:int:min(0)}/trigger-sync")]
        [HttpPut]
        public HttpResponseMessage TriggerOrganizationSync(int organizationId)
        {
            var organization = GetOrganization(organizationId);
            if (organization == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
            }
            // The sync is started for this one organization on behalf of the calling API user; a
            // failed result answers 400 with the result as its body.
            var result = _exchangeServicesTransaction.SyncExchangeResources(ApiUserId, false, organizationId);
            return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The organizations of the owner searched for (else the caller's) on roles of that kind
        /// (all kinds when null).
        /// </summary>
        private HttpResponseMessage Organizations(OrganizationSearchDto orgSearch, string roleName)
        {
            // The query binder gives null when no parameters are sent, so an empty search means
            // "all organizations of the default owner".
            orgSearch = orgSearch ?? new OrganizationSearchDto();
            // The default owner here is ConditionalApiUserId rather than ApiUserId, which the
            // create actions use.
            orgSearch.OwnerId = orgSearch.OwnerId > 0 ? orgSearch.OwnerId : ConditionalApiUserId;
            if (!HasRights(orgSearch.OwnerId))
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            // A route's fixed role wins; only the unfiltered root route passes null and lets the
            // query's RoleName through.
            orgSearch.RoleName = roleName ?? orgSearch.RoleName;
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, _organizationTransaction.GetAllOrganizations(orgSearch));
        }

        /// <summary>
        /// The organization, when the caller has rights over its owner; else null.
        /// </summary>
        private OrganizationDto GetOrganization(int organizationId)
        {
            var organization = _organizationTransaction.GetOrganizationDetails(organizationId);
            // Rights are checked against the stored OwnerId, so a caller cannot reach another
            // owner's organization by guessing ids; such ids look the same as missing ones.
            return organization != null && HasRights(organization.OwnerId) ? organization : null;
        }

        /// <summary>
        /// A made organization (201), or the transaction's refusal (400).
        /// </summary>
        private HttpResponseMessage Created<T>(T result) where T : StatusDto
        {
            // IsSuccess picks the status; the StatusDto itself is always the body, so a refusal
            // carries the transaction's own messages.
            return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }

        /// <summary>
        /// Deletes an organization the caller has rights over through the role's delete.
        /// </summary>
        private HttpResponseMessage Deleted(int organizationId, Func<OrganizationDeleteDto, StatusDto> delete)
        {
            var organization = GetOrganization(organizationId);
            if (organization == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
            }
            // The delete input is built entirely from the stored record and the caller's id, so
            // the role's delete gets the real owner, server role, OU path and system name.
            var result = delete(new OrganizationDeleteDto { OrganizationId = organizationId, OwnerId = organization.OwnerId, ServerRoleId = organization.ServerRoleId, OuPath = organization.OUPath, OrganizationName = organization.SystemName, ApiUserId = ApiUserId });
            return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }

        /// <summary>
        /// Whether the caller may act for this owner: itself, or the host or reseller above it.
        /// </summary>
        private bool HasRights(int ownerId)
        {
            // A zero ApiUserId always fails; otherwise owner 0 or the caller's own id pass without
            // a lookup, and any other owner needs ValidateRights with ConditionalApiUserId. With
            // ApiUserId 7: owner 7 passes, owner 12 depends on
            // ValidateRights(ConditionalApiUserId, 12).
            return ApiUserId != 0 && (ownerId == 0 || ownerId == ApiUserId || _userPermissionsTransaction.ValidateRights(ConditionalApiUserId, ownerId));
        }

        #endregion
    }
}
