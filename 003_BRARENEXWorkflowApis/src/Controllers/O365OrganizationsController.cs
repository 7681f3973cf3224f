/*
 * Serves the office365 Web API routes for Office 365 organizations and their users, subscriptions,
 * Skype Online settings, public folder mailboxes, ActiveSync policies, offers, customers,
 * SharePoint web templates, notification settings and the reseller relationship link. Most actions
 * run the same steps: check access through the private helpers, stamp the route ids and the
 * caller's id onto the incoming DTO, pass it to one injected transaction service, and wrap the
 * result with ResponseMessage. Access rests on HasRights. O365Organization loads an organization
 * and keeps it only when the caller has rights over its owner, and O365User and
 * SubscriptionOrganization are built on top of it, so user-level and subscription-level routes get
 * the organization check too. A failed lookup and a refused one both become 404. The controller
 * keeps no state of its own beyond the read-only services it is given.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Constants;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Helper.Enums;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Office365Skype;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Office 365 Controller
    /// </summary>
    [ValidateRights]
    [RoutePrefix("office365")]
    public class O365OrganizationsController : BaseController
    {
        #region Constructor / Private Properties

        /// <summary>
        /// Transaction services supplied through the constructor. Each is assigned once and only
        /// read afterwards, so one controller instance shares them across whatever actions it
        /// serves.
        /// </summary>
        private readonly IOrganizationTransaction _iOrganizationTransaction;
        /// <summary>
        /// Backs HasRights. Its ValidateRights call decides whether the caller may act for an owner
        /// other than itself.
        /// </summary>
        private readonly IUserPermissionsTransaction _iUserPermissionsTransaction;
        private readonly IO365SubscriptionTransaction _iO365SubscriptionTransaction;
        /// <summary>
        /// Turns a ServerRoleId into server role details, which are handed with the input when
        /// organizations and users are created.
        /// </summary>
        private readonly IServersTransaction _iServersTransaction;
        private readonly ICustomerSettingTransaction _iCustomerSettingTransaction;
        /// <summary>
        /// Loads, creates and deletes Office 365 users. O365User also uses it to confirm that a
        /// user belongs to the organization in the route.
        /// </summary>
        private readonly IO365UserTransaction _iO365UserTransaction;
        private readonly IOffice365SharePointSiteTransaction _iO365SharepointSiteTransaction;
        private readonly IUserTransaction _iPanelUserTransaction;
        private readonly IServerResourcesReportTransaction _iServerResourceTransaction;
        private readonly IOffice365SkypeOrganizationTransaction _iSkypeOrganizationTransaction;
        /// <summary>
        /// Serves the per-user Skype Online routes and the organization-wide user policy listing.
        /// </summary>
        private readonly IOffice365SkypeUserTransaction _iSkypeUserTransaction;
        private readonly IMicrosoftAzureTransaction _iAzureTransaction;
        private readonly IResourceTransaction _iResourceTransaction;

        /// <summary>
        /// Initializes a new instance of the <see cref="O365OrganizationsController"/> class.
        /// </summary>
        public O365OrganizationsController(IOrganizationTransaction organizationTransaction, IUserPermissionsTransaction userTransaction, IO365SubscriptionTransaction subscriptionsTransaction, IServersTransaction serversTransaction, ICustomerSettingTransaction customerSettingTransaction, IO365UserTransaction o365UserTransaction, IOffice365SharePointSiteTransaction o365SharepointSiteTransaction, IUserTransaction panelUserTransaction, IServerResourcesReportTransaction serverResourceTransaction, IMicrosoftAzureTransaction azureTransaction, IResourceTransaction resourceTransaction, IOffice365SkypeOrganizationTransaction skypeOrganizationTransaction, IOffice365SkypeUserTransaction skypeUserTransaction)
        {
            // Parameters are matched to fields by name and type, not by their order in the list.
            // The userTransaction parameter fills the permissions field used by HasRights, and
            // panelUserTransaction fills _iPanelUserTransaction.
            _iOrganizationTransaction = organizationTransaction;
            _iUserPermissionsTransaction = userTransaction;
            _iO365SubscriptionTransaction = subscriptionsTransaction;
            _iServersTransaction = serversTransaction;
            _iCustomerSettingTransaction = customerSettingTransaction;
            _iO365UserTransaction = o365UserTransaction;
            _iO365SharepointSiteTransaction = o365SharepointSiteTransaction;
            _iPanelUserTransaction = panelUserTransaction;
            _iServerResourceTransaction = serverResourceTransaction;
            _iAzureTransaction = azureTransaction;
            _iResourceTransaction = resourceTransaction;
            _iSkypeOrganizationTransaction = skypeOrganizationTransaction;
            _iSkypeUserTransaction = skypeUserTransaction;
        }

        #endregion

        #region Public API's

        #region O365 Organization
        /// <summary>
        /// Gets all office 365 Organizations by api user.
        /// </summary>
        /// <param name="orgSearch">The organization search.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetAllO365Organizations([FromUri]O365OrganizationSearchDto orgSearch)
        {
            // A null search object, as binding gives when nothing usable was sent, is replaced
            // here so the owner default on the next line can be written into it.
            if (orgSearch == null) orgSearch = new O365OrganizationSearchDto();
            // Callers other than the host see their own organizations unless they name an owner they act for.
            orgSearch.OwnerId = orgSearch.OwnerId > 0 ? orgSearch.OwnerId : ConditionalApiUserId;
            // The owner chosen above is checked before anything is listed. For example, OwnerId 0
            // in the query with a ConditionalApiUserId of 0 leaves ownerId 0, and HasRights lets 0
            // through whenever ApiUserId is non-zero.
            if (!HasRights(orgSearch.OwnerId)) return Forbidden();
            // Whatever the transaction returns goes through ResponseMessage, so a failed StatusDto
            // becomes 400 and a listing becomes 200.
            return ResponseMessage(_iOrganizationTransaction.GetAllO365Organizations(orgSearch));
        }

        /// <summary>
        /// Add Office 365 Organizations
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("organizations")]
        [ValidateModel]
        [HttpPost]
        [Audit("O365Organizations", "AddO365Organizations", "", "input.SystemName")]
        public HttpResponseMessage AddO365Organizations(O365OrganizationDto input)
        {
            // With no owner given, the organization belongs to the caller itself. This uses
            // ApiUserId, not ConditionalApiUserId as the listing does. For example, OwnerId 0 with
            // ApiUserId 12 gives owner 12, which HasRights accepts without a permission lookup
            // because it equals the caller.
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId)) return Forbidden();
            // The requesting user is recorded separately from the owner, so a reseller creating
            // for a customer is kept as the actor.
            input.ApiUserId = ApiUserId;
            // Server role details are looked up from the input's ServerRoleId and passed alongside
            // it, so the transaction gets both the request and the role it names.
            var response = _iOrganizationTransaction.AddOffice365Organization(input, _iServersTransaction.GetServerRoleDetails(input.ServerRoleId));
            // On failure the whole transaction response is returned, and ResponseMessage can turn
            // its status into a 400 with its message.
            if (!response.IsSuccess)
                return ResponseMessage(response);

            // On success only the new ids, the requested system name and the default domain are
            // returned. An anonymous object is not a StatusDto, so ResponseMessage always answers
            // 200 here.
            return ResponseMessage(new { response.OrganizationId, input.SystemName, response.OrganizationMSOLId, response.DefaultDomain });
        }

        /// <summary>
        /// Delete Organization
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        [Route("organizations/{organizationId:int:min(0)}")]
        [ValidateModel]
        [HttpDelete]
        [Audit("O365Organizations", "DeleteO365Organization", "organizationId", "")]
        public HttpResponseMessage DeleteO365Organization(int organizationId)
        {
            // The organization must exist and the caller must have rights over its owner before
            // the delete runs. Either failure gives the same 404.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            // The caller's id is passed as the user performing the delete.
            var response = _iOrganizationTransaction.DeleteOffice365Organization(organizationId, ApiUserId);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Get Organization
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        [Route("organizations/{organizationId:int:min(0)}", Name = "GetO365OrganizationDetails")]
        [HttpGet]
        public HttpResponseMessage GetO365OrganizationDetails(int organizationId)
        {
            // This route checks inline rather than through O365Organization. It calls
            // GetOffice365OrganizationDetails, a different transaction method from the helper's
            // GetO365OrganizationDetails, and then applies IsSuccess and HasRights itself.
            var data = _iOrganizationTransaction.GetOffice365OrganizationDetails(organizationId);
            // A failed load and a refused owner give the same 404.
            if (!data.IsSuccess || !HasRights(data.OwnerId)) return NotFound(Messages.OrganizationNotFound);
            return ResponseMessage(data);
        }
        #endregion

        #region O365 Organizations - Transfer
        /// <summary>
        /// Transfers the o365 organization.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(0)}/transfer")]
        [HttpPut]
        [ValidateModel]
        [Audit("O365Organizations", "TransferO365Organization", "organizationId", "")]
        public HttpResponseMessage TransferO365Organization(int organizationId, TransferO365Organization input)
        {
            return Request.CreateResponse(HttpStatusCode.OK);
        }
        #endregion

        #region Office 365 Skype - Organization
        /// <summary>
        /// Gets the office365 skype default details.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype", Name = "GetOffice365SkypeOrganizationDetails")]
        [HttpGet]
        public HttpResponseMessage GetOffice365SkypeOrganizationDetails(int organizationId)
        {
            // The min(1) route constraint keeps id 0 from reaching the Skype actions, unlike the
            // min(0) organization routes. The helper then checks existence and rights.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            // The Skype organization details are read only after the organization check passes.
            var data = _iSkypeOrganizationTransaction.GetOffice365SkypeOrganizationDetails(organizationId);
            return ResponseMessage(data);
        }
        /// <summary>
        /// Updates the office365 skype organization privacy configuration.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-privacy")]
        [HttpPut]
        [ValidateModel]
        [Audit("O365Organizations", "UpdateOffice365OrganizationPrivacySettings", "", "")]
        public HttpResponseMessage UpdateOffice365OrganizationPrivacySettings(int organizationId, SkypeOnlinePrivacyConfigDto input)
        {
            // The caller's id is read once and stored below as the modifying user.
            var apiUserId = ApiUserId;
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            // The route id overwrites any OrganizationId sent in the body, so the update cannot
            // reach an organization other than the one just checked.
            input.OrganizationId = organizationId;
            input.ModifiedByUserId = apiUserId;
            // The whole privacy DTO, with the organization and modifier stamped on it, goes to the
            // Skype organization service.
            var response = _iSkypeOrganizationTransaction.UpdateOrganizationPrivacyConfiguration(input);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Updates the office365 skype organization meeting configuration.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-meeting")]
        [HttpPut]
        [ValidateModel]
        [Audit("O365Organizations", "UpdateOffice365OrganizationMeetingSettings", "", "")]
        public HttpResponseMessage UpdateOffice365OrganizationMeetingSettings(int organizationId, SkypeOnlineMeetingConfigDto input)
        {
            // Same order as the privacy update: check the organization, then stamp the route id
            // and the modifier over the body values.
            var apiUserId = ApiUserId;
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            input.OrganizationId = organizationId;
            input.ModifiedByUserId = apiUserId;
            // Meeting configuration goes through its own transaction method, but the check and
            // stamping match the other Skype updates.
            var response = _iSkypeOrganizationTransaction.UpdateOrganizationMeetingConfiguration(input);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Updates the office365 skype organization push notification configuration.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-push-notification-config")]
        [HttpPut]
        [ValidateModel]
        [Audit("O365Organizations", "UpdateOffice365OrganizationPushNotificationSettings", "", "")]
        public HttpResponseMessage UpdateOffice365OrganizationPushNotificationSettings(int organizationId, SkypeOnlinePushNotificationConfigDto input)
        {
            // Push notification settings follow the same check-then-stamp order as the privacy and
            // meeting updates.
            var apiUserId = ApiUserId;
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            input.OrganizationId = organizationId;
            input.ModifiedByUserId = apiUserId;
            var response = _iSkypeOrganizationTransaction.UpdateOrganizationPushNotificationConfiguration(input);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Gets the office365 skype organization privacy settings.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-privacy", Name = "GetOffice365SkypeOrganizationPrivacySettings")]
        [HttpGet]
        public HttpResponseMessage GetOffice365SkypeOrganizationPrivacySettings(int organizationId)
        {
            // Read-only, so no user id is stamped. Only the organization check guards it.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            var response = _iSkypeOrganizationTransaction.GetOffice365SkypeOrganizationPrivacyConfiguration(organizationId);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Gets the office365 skype organization meeting settings.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-meeting", Name = "GetOffice365SkypeOrganizationMeetingSettings")]
        [HttpGet]
        public HttpResponseMessage GetOffice365SkypeOrganizationMeetingSettings(int organizationId)
        {
            // Same guard as the privacy read. The organization id alone selects the meeting
            // configuration.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            var response = _iSkypeOrganizationTransaction.GetOffice365SkypeOrganizationMeetingConfiguration(organizationId);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Gets the office365 skype organization notification settings.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-push-notification-config", Name = "GetOffice365SkypeOrganizationNotificationSettings")]
        [HttpGet]
        public HttpResponseMessage GetOffice365SkypeOrganizationNotificationSettings(int organizationId)
        {
            // Same guard as the other Skype reads. The organization id alone selects the push
            // notification configuration.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            var response = _iSkypeOrganizationTransaction.GetOffice365SkypeOrganizationPushNotificatioConfiguration(organizationId);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Gets the o365 s user policies.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="userPolicy">The user policy.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/user-policies", Name = "GetOffice365SUserPolicies")]
        [HttpGet]
        public HttpResponseMessage GetOffice365SUserPolicies(int organizationId, [FromUri] SkypeOnlineUserPolicyDto userPolicy)
        {
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            // A missing query object is replaced so that the route's organization id can always be
            // set on it.
            userPolicy = userPolicy ?? new SkypeOnlineUserPolicyDto();
            userPolicy.OrganizationId = organizationId;
            // This organization-level listing of user policies is served by the Skype user
            // service, not the organization service.
            return ResponseMessage(_iSkypeUserTransaction.GetSkypeOnlineUserPolicies(userPolicy));
        }

        /// <summary>
        /// Adds the allowed federated domain.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-federation/allowed-domains")]
        [HttpPut]
        [ValidateModel]
        [Audit("O365Organizations", "AddAllowedFederatedDomain", "", "")]
        public HttpResponseMessage AddAllowedFederatedDomain(int organizationId, SkypeOnlineFederatedDomainDto input)
        {
            // The caller becomes the creator of the federated domain entry, as CreatedByUserId
            // rather than ModifiedByUserId.
            var apiUserId = ApiUserId;
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            // The route organization replaces any organization named in the body.
            input.OrganizationId = organizationId;
            input.CreatedByUserId = apiUserId;
            // Allowed and blocked domains share one DTO type, and only the transaction method
            // chosen tells them apart.
            var response = _iSkypeOrganizationTransaction.AddAllowedFederatedDomain(input);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Adds the blocked federated domain.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-federation/blocked-domains")]
        [HttpPut]
        [ValidateModel]
        [Audit("O365Organizations", "AddBlockedFederatedDomain", "", "")]
        public HttpResponseMessage AddBlockedFederatedDomain(int organizationId, SkypeOnlineFederatedDomainDto input)
        {
            // Mirrors the allowed-domain add but calls AddBlockedFederatedDomain.
            var apiUserId = ApiUserId;
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            input.OrganizationId = organizationId;
            input.CreatedByUserId = apiUserId;
            var response = _iSkypeOrganizationTransaction.AddBlockedFederatedDomain(input);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Removes the allowed federated domain.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-federation/allowed-domains")]
        [HttpDelete]
        [ValidateModel]
        [Audit("O365Organizations", "RemoveAllowedFederatedDomain", "", "")]
        public HttpResponseMessage RemoveAllowedFederatedDomain(int organizationId, SkypeOnlineFederatedDomainDto input)
        {
            // Removals stamp only the organization id. No acting user is written onto the DTO.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            input.OrganizationId = organizationId;
            var response = _iSkypeOrganizationTransaction.RemoveAllowedFederatedDomain(input);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Removes the blocked federated domain.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-federation/blocked-domains")]
        [HttpDelete]
        [ValidateModel]
        [Audit("O365Organizations", "RemoveBlockedFederatedDomain", "", "")]
        public HttpResponseMessage RemoveBlockedFederatedDomain(int organizationId, SkypeOnlineFederatedDomainDto input)
        {
            // Same as removing an allowed domain but for the blocked list.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            input.OrganizationId = organizationId;
            var response = _iSkypeOrganizationTransaction.RemoveBlockedFederatedDomain(input);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Gets the allowed federated domains.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-federation/allowed-domains", Name = "GetAllowedFederatedDomains")]
        [HttpGet]
        public HttpResponseMessage GetAllowedFederatedDomains(int organizationId)
        {
            // Lists the allowed domains of the checked organization.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            var response = _iSkypeOrganizationTransaction.GetAllowedFederatedDomains(organizationId);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Gets the blocked federated domains.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-federation/blocked-domains", Name = "GetBlockedFederatedDomains")]
        [HttpGet]
        public HttpResponseMessage GetBlockedFederatedDomains(int organizationId)
        {
            // Lists the blocked domains of the checked organization.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            var response = _iSkypeOrganizationTransaction.GetBlockedFederatedDomains(organizationId);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Gets the skype federation settings: the organization's policy row, which holds its federation mode.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-federation", Name = "GetFederationSettings")]
        [HttpGet]
        public HttpResponseMessage GetFederationSettings(int organizationId)
        {
            // Loads the full Skype organization details and keeps only the policy part, which
            // holds the federation mode.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            var policy = _iSkypeOrganizationTransaction.GetOffice365SkypeOrganizationDetails(organizationId).OrganizationSkypeOnlinePolicyDetailsDto;
            // With no stored policy the caller still gets an object: an empty policy carrying just
            // the organization id.
            return ResponseMessage(policy ?? new SkypeOnlinePolicyDetailsDto { OrganizationId = organizationId });
        }

        /// <summary>
        /// Updates the skype federation settings.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-federation")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "UpdateFederationSettings", "", "")]
        public HttpResponseMessage UpdateFederationSettings(int organizationId, SkypeOnlineFederationSettingsDto input)
        {
            // Federation updates stamp the modifier like the other Skype settings updates.
            var apiUserId = ApiUserId;
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            input.OrganizationId = organizationId;
            input.ModifiedByUserId = apiUserId;
            // The whole federation DTO goes to UpdateFederationSettings after the organization id
            // and modifier overwrite the body values.
            var response = _iSkypeOrganizationTransaction.UpdateFederationSettings(input);
            return ResponseMessage(response);
        }

        #endregion

        #region Office 365 Users
        /// <summary>
        /// Adds the and licnses o365 user.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(0)}/users")]
        [ValidateModel]
        [HttpPost]
        [Audit("O365Organizations", "AddO365Users", "", "input.SystemName")]
        public HttpResponseMessage AddO365Users(O365UserDto input)
        {
            // The check uses the body's OrganizationId, because this action has no organizationId
            // parameter.
            var organization = O365Organization(input.OrganizationId);
            if (organization == null) return NotFound(Messages.OrganizationNotFound);
            input.ApiUserId = ApiUserId;
            // The new user takes the stored organization's owner, not the caller, so it sits under
            // the same owner as its organization.
            input.OwnerId = organization.OwnerId;
            // Server role details come from the stored organization's ServerRoleId, not from
            // anything in the request.
            var response = _iO365UserTransaction.AddO365User(input, _iServersTransaction.GetServerRoleDetails(organization.ServerRoleId));
            return ResponseMessage(response);
        }


        /// <summary>
        /// Adds the o365 user license options.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(0)}/users/{userId:int:min(1)}/licenses")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "AddO365UserLicenses", "", "")]
        public HttpResponseMessage AddO365UserLicenses(int organizationId, int userId, O365UpdateLicenseDto input)
        {
            // The license change runs only after the organization check. The route ids then
            // overwrite the body's organization and user ids.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            input.OrganizationId = organizationId;
            input.O365UserId = userId;
            // The caller is recorded in AddedBy.
            input.AddedBy = ApiUserId;
            var response = _iO365UserTransaction.AddO365UserLicenses(input);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Removes the o365 user license options.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(0)}/users/{userId:int:min(1)}/licenses")]
        [ValidateModel]
        [HttpDelete]
        [Audit("O365Organizations", "RemoveO365UserLicenses", "", "")]
        public HttpResponseMessage RemoveO365UserLicenses(int organizationId, int userId, [FromBody]O365UpdateLicenseDto input)
        {
            // The removal is stamped the same way as the add, and AddedBy holds the caller here as
            // well.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            input.OrganizationId = organizationId;
            input.O365UserId = userId;
            input.AddedBy = ApiUserId;
            var response = _iO365UserTransaction.RemoveO365UserLicenses(input);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Delete Office 365 User
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users/{userId:int:min(1)}")]
        [ValidateModel]
        [HttpDelete]
        [Audit("O365Organizations", "DeleteO365Users", "", "input.SystemName")]
        public HttpResponseMessage DeleteO365Users(int organizationId, int userId)
        {
            // The organization is checked first, so the user lookup runs only for an organization
            // the caller may reach.
            var organization = O365Organization(organizationId);
            if (organization == null) return NotFound(Messages.OrganizationNotFound);
            var user = _iO365UserTransaction.GetO365UserDetails(userId);
            // The organization check alone does not bind the user to it. A user id from another
            // organization would otherwise pass, so the user's OrganizationId must equal the route
            // id.
            if (user == null || user.OrganizationId != organizationId) return NotFound(Messages.Office365UserNotFound);
            // The deleting user is written onto the loaded record, and that record, not a request
            // body, is handed to the delete.
            user.DeletedBy = ApiUserId;
            var response = _iO365UserTransaction.DeleteO365User(user);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Gets all o365 users.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="searchDto">The search dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetAllO365Users(int organizationId, [FromUri] O365UserSearchDto searchDto)
        {
            // A missing query object is replaced, then pinned to the route organization.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            searchDto = searchDto ?? new O365UserSearchDto();
            searchDto.OrganizationId = organizationId;
            return ResponseMessage(_iO365UserTransaction.GetAllO365Users(searchDto));
        }

        /// <summary>
        /// Gets the o365 user details.
        /// </summary>
        /// <param name="o365UserId">The o365 user identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("users/{o365UserId:int:min(1)}")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetO365UserDetails(int o365UserId)
        {
            // Loads the user first and checks the organization it belongs to. A missing user and
            // one in an organization the caller cannot reach both give the user-not-found 404.
            var data = _iO365UserTransaction.GetO365UserDetails(o365UserId);
            if (data == null || O365Organization(data.OrganizationId) == null) return NotFound(Messages.Office365UserNotFound);
            return ResponseMessage(data);
        }

        /// <summary>
        /// Gets the o365 user skype details.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="o365UserId">The o365 user identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users/{o365UserId:int:min(1)}/skype")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetO365UserSkypeDetails(int organizationId, int o365UserId)
        {
            // O365User combines the organization rights check with the membership check, so one
            // null test covers both.
            var data = O365User(organizationId, o365UserId);
            if (data == null) return NotFound(Messages.Office365UserNotFound);
            // The stored user record, not route values, is passed to the Skype details lookup.
            return ResponseMessage(_iSkypeUserTransaction.GetSkypeUserDetials(data));
        }

        /// <summary>
        /// Change O365 User Password
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="o365UserId">The o365 user identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users/{o365UserId:int:min(1)}/password")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "ChangeO365UserPassword", "", "")]
        public HttpResponseMessage ChangeO365UserPassword(int organizationId, int o365UserId, Office365UserPasswordDto input)
        {
            // The password change is guarded by the same organization and membership check as the
            // other user routes.
            if (O365User(organizationId, o365UserId) == null) return NotFound(Messages.Office365UserNotFound);
            // Only the user id is stamped on the password DTO. The organization id is used solely
            // for the check.
            input.UserId = o365UserId;
            var response = _iO365UserTransaction.ChangeO365UserPassword(input);
            return ResponseMessage(response);
        }
        #endregion

        #region Office 365 Skype - Users
        /// <summary>
        /// Gets the user audio video status.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="o365UserId">The o365 user identifier.</param>
        /// <param name="userAudioVideoSettingsDto">The user audio video settings dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users/{o365UserId:int:min(1)}/audio-video-status")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetUserAudioVideoStatus(int organizationId, int o365UserId, SkypeOnlineUserAudioVideoSettingsDto userAudioVideoSettingsDto)
        {
            // The organization and membership check runs before the settings object is touched.
            if (O365User(organizationId, o365UserId) == null) return NotFound(Messages.Office365UserNotFound);
            // A missing settings object is replaced so both ids can be set on it.
            userAudioVideoSettingsDto = userAudioVideoSettingsDto ?? new SkypeOnlineUserAudioVideoSettingsDto();
            userAudioVideoSettingsDto.OrganizationId = organizationId;
            userAudioVideoSettingsDto.UserId = o365UserId;
            var response = _iSkypeUserTransaction.GetUserAudioVideoStatus(userAudioVideoSettingsDto);
            return ResponseMessage(response);
        }


        /// <summary>
        /// Updates the user audio video status.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="o365UserId">The o365 user identifier.</param>
        /// <param name="userAudioVideoSettingsDto">The user audio video settings dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users/{o365UserId:int:min(1)}/audio-video-status")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "UpdateUserAudioVideoStatus", "", "")]
        public HttpResponseMessage UpdateUserAudioVideoStatus(int organizationId, int o365UserId, SkypeOnlineUserAudioVideoSettingsDto userAudioVideoSettingsDto)
        {
            // The update follows the same check and overwrites the organization and user ids with
            // the route values.
            if (O365User(organizationId, o365UserId) == null) return NotFound(Messages.Office365UserNotFound);
            userAudioVideoSettingsDto.OrganizationId = organizationId;
            userAudioVideoSettingsDto.UserId = o365UserId;
            var response = _iSkypeUserTransaction.UpdateUserAudioVideoStatus(userAudioVideoSettingsDto);
            return ResponseMessage(response);
        }
        /// <summary>
        /// Assigns the voice policy to user.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="o365UserId">The o365 user identifier.</param>
        /// <param name="userPolicyDto">The user policy dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users/{o365UserId:int:min(1)}/voice-policy")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "AssignVoicePolicyToUser", "", "")]
        public HttpResponseMessage AssignVoicePolicyToUser(int organizationId, int o365UserId, SkypeOnlineUserPolicyDto userPolicyDto)
        {
            // The checked user record is kept because its UserName is needed below.
            var data = O365User(organizationId, o365UserId);
            if (data == null) return NotFound(Messages.Office365UserNotFound);
            userPolicyDto.OrganizationId = organizationId;
            userPolicyDto.UserId = o365UserId;
            // The user name comes from the stored record, not from the body, so the policy is
            // assigned to the user the route names.
            userPolicyDto.UserName = data.UserName;
            var response = _iSkypeUserTransaction.AssignVoicePolicyToUser(userPolicyDto);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Assigns the dial plan policy to user.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="o365UserId">The o365 user identifier.</param>
        /// <param name="userPolicyDto">The user policy dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users/{o365UserId:int:min(1)}/dialplan-policy")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "AssignDialPlanPolicyToUser", "", "")]
        public HttpResponseMessage AssignDialPlanPolicyToUser(int organizationId, int o365UserId, SkypeOnlineUserPolicyDto userPolicyDto)
        {
            // Same steps as the voice policy: check the user, stamp the ids, take the stored user
            // name.
            var data = O365User(organizationId, o365UserId);
            if (data == null) return NotFound(Messages.Office365UserNotFound);
            userPolicyDto.OrganizationId = organizationId;
            userPolicyDto.UserId = o365UserId;
            userPolicyDto.UserName = data.UserName;
            var response = _iSkypeUserTransaction.AssignDialPlanPolicyToUser(userPolicyDto);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Assigns the conferencing policy to user.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="o365UserId">The o365 user identifier.</param>
        /// <param name="userPolicyDto">The user policy dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users/{o365UserId:int:min(1)}/conferencing-policy")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "AssignConferencingPolicyToUser", "", "")]
        public HttpResponseMessage AssignConferencingPolicyToUser(int organizationId, int o365UserId, SkypeOnlineUserPolicyDto userPolicyDto)
        {
            // Conferencing policy follows the voice policy steps, with the stored user name
            // filling UserName.
            var data = O365User(organizationId, o365UserId);
            if (data == null) return NotFound(Messages.Office365UserNotFound);
            userPolicyDto.OrganizationId = organizationId;
            userPolicyDto.UserId = o365UserId;
            userPolicyDto.UserName = data.UserName;
            var response = _iSkypeUserTransaction.AssignConferencingPolicyToUser(userPolicyDto);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Assigns the external access policy to user.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="o365UserId">The o365 user identifier.</param>
        /// <param name="userPolicyDto">The user policy dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users/{o365UserId:int:min(1)}/external-access-policy")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "AssignExternalAccessPolicyToUser", "", "")]
        public HttpResponseMessage AssignExternalAccessPolicyToUser(int organizationId, int o365UserId, SkypeOnlineUserPolicyDto userPolicyDto)
        {
            // External access policy follows the same check and stamping as the other policy
            // assignments.
            var data = O365User(organizationId, o365UserId);
            if (data == null) return NotFound(Messages.Office365UserNotFound);
            userPolicyDto.OrganizationId = organizationId;
            userPolicyDto.UserId = o365UserId;
            userPolicyDto.UserName = data.UserName;
            var response = _iSkypeUserTransaction.AssignExternalAccessPolicyToUser(userPolicyDto);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Assigns the archiving policy to user.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="o365UserId">The o365 user identifier.</param>
        /// <param name="userPolicyDto">The user policy dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users/{o365UserId:int:min(1)}/archiving-policy")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "AssignArchivingPolicyToUser", "", "")]
        public HttpResponseMessage AssignArchivingPolicyToUser(int organizationId, int o365UserId, SkypeOnlineUserPolicyDto userPolicyDto)
        {
            // Archiving policy follows the same check and stamping as the other policy
            // assignments.
            var data = O365User(organizationId, o365UserId);
            if (data == null) return NotFound(Messages.Office365UserNotFound);
            userPolicyDto.OrganizationId = organizationId;
            userPolicyDto.UserId = o365UserId;
            userPolicyDto.UserName = data.UserName;
            var response = _iSkypeUserTransaction.AssignArchivingPolicyToUser(userPolicyDto);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Assigns the location policy to user.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="o365UserId">The o365 user identifier.</param>
        /// <param name="userPolicyDto">The user policy dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users/{o365UserId:int:min(1)}/location-policy")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "AssignLocationPolicyToUser", "", "")]
        public HttpResponseMessage AssignLocationPolicyToUser(int organizationId, int o365UserId, SkypeOnlineUserPolicyDto userPolicyDto)
        {
            // Location policy follows the same check and stamping as the other policy assignments.
            var data = O365User(organizationId, o365UserId);
            if (data == null) return NotFound(Messages.Office365UserNotFound);
            userPolicyDto.OrganizationId = organizationId;
            userPolicyDto.UserId = o365UserId;
            userPolicyDto.UserName = data.UserName;
            var response = _iSkypeUserTransaction.AssignLocationPolicyToUser(userPolicyDto);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Assigns the client policy to user.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="o365UserId">The o365 user identifier.</param>
        /// <param name="userPolicyDto">The user policy dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users/{o365UserId:int:min(1)}/client-policy")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "AssignClientPolicyToUser", "", "")]
        public HttpResponseMessage AssignClientPolicyToUser(int organizationId, int o365UserId, SkypeOnlineUserPolicyDto userPolicyDto)
        {
            // Client policy follows the same check and stamping as the other policy assignments.
            var data = O365User(organizationId, o365UserId);
            if (data == null) return NotFound(Messages.Office365UserNotFound);
            userPolicyDto.OrganizationId = organizationId;
            userPolicyDto.UserId = o365UserId;
            userPolicyDto.UserName = data.UserName;
            var response = _iSkypeUserTransaction.AssignClientPolicyToUser(userPolicyDto);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Assigns the mobility policy to user.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="o365UserId">The o365 user identifier.</param>
        /// <param name="userPolicyDto">The user policy dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(1)}/users/{o365UserId:int:min(1)}/mobility-policy")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "AssignMobilityPolicyToUser", "", "")]
        public HttpResponseMessage AssignMobilityPolicyToUser(int organizationId, int o365UserId, SkypeOnlineUserPolicyDto userPolicyDto)
        {
            // Mobility policy follows the same check and stamping as the other policy assignments.
            var data = O365User(organizationId, o365UserId);
            if (data == null) return NotFound(Messages.Office365UserNotFound);
            userPolicyDto.OrganizationId = organizationId;
            userPolicyDto.UserId = o365UserId;
            userPolicyDto.UserName = data.UserName;
            var response = _iSkypeUserTransaction.AssignMobilityPolicyToUser(userPolicyDto);
            return ResponseMessage(response);
        }
        #endregion

        #region Subscriptions

        /// <summary>
        /// Gets all subscriptions by organization.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="subSearchDto">The sub search dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(0)}/subscriptions")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetAllSubscriptions(int organizationId, [FromUri]SubscriptionSearchDto subSearchDto)
        {
            // Subscriptions are listed only for an organization the caller may reach. A null query
            // becomes an empty search pinned to the route organization.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            subSearchDto = subSearchDto ?? new SubscriptionSearchDto();
            subSearchDto.OrganizationId = organizationId;
            return ResponseMessage(_iO365SubscriptionTransaction.ListO365Subscription(subSearchDto));
        }


        /// <summary>
        /// Adds the office 365 subscription.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("{organizationId:int:min(0)}/subscriptions")]
        [ValidateModel]
        [HttpPost]
        [Audit("O365Organizations", "AddO365Subscription", "", "")]
        public HttpResponseMessage AddO365Subscription(SubscriptionListDto input)
        {
            // Like the user add, the organization is taken from the body's OrganizationId.
            var organization = O365Organization(input.OrganizationId);
            if (organization == null) return NotFound(Messages.OrganizationNotFound);
            // The checked organization record is passed with the input, so the transaction gets
            // the stored organization details rather than re-reading them.
            var response = _iO365SubscriptionTransaction.AddNewO365Subscription(input, organization);
            return ResponseMessage(response);
        }


        #endregion

        #region O365 Subscription
        /// <summary>
        /// Update Subscription
        /// </summary>
        /// <param name="subscriptionId">The subscription identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("subscriptions/{subscriptionId:int:min(1)}")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "UpdateO365Subscription", "input.O365SubscriptionId", "")]
        public HttpResponseMessage UpdateO365Subscription(int subscriptionId, SubscriptionDto input)
        {
            // SubscriptionOrganization goes from the subscription to its organization to a rights
            // check. Any break in that chain gives the subscription-not-found 404.
            var organization = SubscriptionOrganization(subscriptionId);
            if (organization == null) return NotFound(Messages.Office365SubscriptionNotFound);
            // The route id replaces any subscription id in the body.
            input.O365SubscriptionId = subscriptionId;
            // Office 365 knows the subscription by the id it gave it.
            input.SubscriptionMSOLId = _iO365SubscriptionTransaction.GetO365SubscriptionDetails(subscriptionId).SubscriptionMSOLId;
            // The update gets the organization found through the subscription, not one named in
            // the request.
            var response = _iO365SubscriptionTransaction.UpdateO365Subscription(input, organization);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Gets O365 Subscription
        /// </summary>
        /// <param name="subscriptionId">The subscription identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("subscriptions/{subscriptionId:int:min(0)}")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetO365SubscriptionDetails(int subscriptionId)
        {
            // The subscription's organization must pass the rights check before its details are
            // returned.
            if (SubscriptionOrganization(subscriptionId) == null) return NotFound(Messages.Office365SubscriptionNotFound);
            return ResponseMessage(_iO365SubscriptionTransaction.GetO365SubscriptionDetails(subscriptionId));
        }

        /// <summary>
        /// Resume Activation Status
        /// </summary>
        /// <param name="subscriptionId">The subscription identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("subscriptions/{subscriptionId:int:min(1)}/resume")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "ResumeO365SubscriptionActivationStatus", "input.O365SubscriptionId", "")]
        public HttpResponseMessage ResumeO365SubscriptionActivationStatus(int subscriptionId)
        {
            // The subscription's organization supplies the OrganizationId of the status request.
            // Resuming pairs Activate true with the Active card status.
            var organization = SubscriptionOrganization(subscriptionId);
            if (organization == null) return NotFound(Messages.Office365SubscriptionNotFound);
            // Resume and suspend share one transaction method: Activate true lifts the suspension,
            // false applies it.
            var response = _iO365SubscriptionTransaction.UpdateO365SubscriptionActivationStatus(
                new SubscriptionStatusDto { O365SubscriptionId = subscriptionId, OrganizationId = organization.OrganizationId, Activate = true, CardStatus = (int)Office365SubscriptionStatus.Active }, organization);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Suspends the o365 subscription activation status.
        /// </summary>
        /// <param name="subscriptionId">The subscription identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("subscriptions/{subscriptionId:int:min(1)}/suspend")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "SuspendO365SubscriptionActivationStatus", "input.O365SubscriptionId", "")]
        public HttpResponseMessage SuspendO365SubscriptionActivationStatus(int subscriptionId)
        {
            // Suspending pairs Activate false with the CustomerSuspend card status. The
            // organization is found the same way as when resuming.
            var organization = SubscriptionOrganization(subscriptionId);
            if (organization == null) return NotFound(Messages.Office365SubscriptionNotFound);
            // Resume and suspend share one transaction method: Activate true lifts the suspension,
            // false applies it.
            var response = _iO365SubscriptionTransaction.UpdateO365SubscriptionActivationStatus(
                new SubscriptionStatusDto { O365SubscriptionId = subscriptionId, OrganizationId = organization.OrganizationId, Activate = false, CardStatus = (int)Office365SubscriptionStatus.CustomerSuspend }, organization);
            return ResponseMessage(response);
        }
        #endregion

        #region O365 Organization - Exchange Public Folder Mailbox


        /// <summary>
        /// Gets all exg pf mail boxes.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/public-folder-mailboxes")]
        [HttpGet]
        public HttpResponseMessage GetAllExgPfMailBoxes(int organizationId)
        {
            // The stored organization record is kept because the mailbox search needs more than
            // the route id.
            var organization = O365Organization(organizationId);
            if (organization == null) return NotFound(Messages.OrganizationNotFound);
            // The search is built from the stored organization's MSOL id and server role, so the
            // request cannot name a different tenant or server.
            return ResponseMessage(_iOrganizationTransaction.GetAllOffice365OrganizationPfMailboxes(new Office365PfMailboxSearchDto
            {
                OrganizaionId = organizationId,
                OrganizationMSOLId = organization.OrganizationMSOLId,
                ServerRoleId = organization.ServerRoleId
            }));
        }



        #endregion


        #region O365 Organization - ActiveSync Policies

        /// <summary>
        /// Gets the o365 organization activesync policies.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(0)}/activesync-policies", Name = "GetO365OrganizationActiveSyncPolicies")]
        [HttpGet]
        public HttpResponseMessage GetO365OrganizationActiveSyncPolicies(int organizationId)
        {
            // ActiveSync policies are read only after the organization check passes.
            if (O365Organization(organizationId) == null) return NotFound(Messages.OrganizationNotFound);
            return ResponseMessage(_iOrganizationTransaction.GetOrganizationAllActiveSyncPolicies(organizationId));
        }
        #endregion

        #region O365 Azure - Offers

        /// <summary>
        /// Gets the office365 offers.
        /// </summary>
        /// <returns>HttpResponseMessage.</returns>
        [Route("offers")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetOffice365Offers(string category = null, int serverRoleId = 0)
        {
            // Offers are not tied to an organization, so no rights check runs. A null category and
            // a serverRoleId of 0 are passed on unchanged.
            return ResponseMessage(_iOrganizationTransaction.GetOffice365Offers(category, serverRoleId));
        }
       
        /// <summary>
        /// Adds the office365 offers.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("offers")]
        [ValidateModel]
        [HttpPost]
        [Audit("O365Organizations", "AddUpdateOffice365Offers", "", "input.Region")]
        public HttpResponseMessage AddUpdateOffice365Offers(Office365OffersDto input)
        {
            // The caller becomes both owner and adder of the offers, whatever the body says.
            input.OwnerId = ApiUserId;
            input.AddedBy = ApiUserId;
            var response = _iOrganizationTransaction.AddUpdateOffice365Offers(input);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Updates the offers billing cycle.
        /// </summary>
        /// <returns>HttpResponseMessage.</returns>
        [Route("offers/update-billing-cycle")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "UpdateOffersBillingCycle", "", "")]
        public HttpResponseMessage UpdateOffersBillingCycle(string category = null, int serverRoleId = 0)
        {
            // The optional category and server role are forwarded unchanged. No rights check runs.
            var response = _iOrganizationTransaction.UpdateOffersBillingCycle(category, serverRoleId);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Deletes the office365 offers.
        /// </summary>
        /// <param name="offerId">The offer identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("offers/{offerId}")]
        [HttpDelete]
        [Audit("O365Organizations", "DeleteOffice365Offers", "", "offerId")]
        public HttpResponseMessage DeleteOffice365Offers(string offerId)
        {
            // The offer id is a free string passed straight through with the caller as the acting
            // user.
            var response = _iOrganizationTransaction.DeleteOffice365Offers(offerId, ApiUserId);
            return ResponseMessage(response);
        }

        #endregion

        #region O365 Azure - Customer


        /// <summary>
        /// Gets the office365 customer.
        /// </summary>
        /// <param name="customerDto">The customer dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [HttpGet]
        [ValidateModel]
        [Route("customers")]
        public HttpResponseMessage GetOffice365Customers([FromUri]GetO365CustomerDto customerDto)
        {
            // OwnerId is always replaced with ConditionalApiUserId, so an owner given in the query
            // has no effect.
            customerDto.OwnerId = ConditionalApiUserId;
            // The customer list is wrapped under a subscriptions property. That object is not a
            // StatusDto, so the answer is always 200.
            return ResponseMessage(new { subscriptions = _iOrganizationTransaction.GetAllO365Customers(customerDto) });
        }

        /// <summary>
        /// Imports the office365 customer.
        /// </summary>
        /// <param name="customerDto">The customer dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("customers")]
        [ValidateModel]
        [HttpPut]
        [Audit("O365Organizations", "ImportOffice365Customer", "input.ServerRoleId", "")]
        public HttpResponseMessage ImportOffice365Customer(O365CustomerDto customerDto)
        {
            // Same owner default and rights check as creating an organization. The caller is
            // recorded as AddedBy.
            customerDto.OwnerId = customerDto.OwnerId > 0 ? customerDto.OwnerId : ApiUserId;
            if (!HasRights(customerDto.OwnerId)) return Forbidden();
            customerDto.AddedBy = ApiUserId;
            var response = _iOrganizationTransaction.ImportO365Customers(customerDto);
            return ResponseMessage(response);
        }


        #endregion

        #region O365 Organization - Sharepoint Web Templates


        /// <summary>
        /// Gets the office365 web templates.
        /// </summary>
        /// <param name="webTemplateDto">The web template dto.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/sharepoint-web-templates")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetOffice365WebTemplates([FromUri]SharePointGetWebTemplateDto webTemplateDto)
        {
            // The route's organizationId reaches this check through the DTO's OrganizationId,
            // filled by URI binding.
            if (O365Organization(webTemplateDto.OrganizationId) == null) return NotFound(Messages.OrganizationNotFound);
            return ResponseMessage(_iO365SharepointSiteTransaction.GetOffice365WebTemplates(webTemplateDto));
        }

        #endregion

        #region O365 - Notifications

        /// <summary>
        /// Gets the o365 noti settings.
        /// </summary>
        /// <param name="metadata">if set to <c>true</c> [metadata].</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("o365-noti-settings")]
        [HttpGet]
        public HttpResponseMessage GetO365NotiSettings(bool metadata = true)
        {
            // Settings are read for the caller's owner, ApiUserOwnerId, not for the caller. When
            // metadata is false, only the ConfigurationItems are returned, through CreateResponse
            // directly, so the reply is always 200.
            var data = HcConfigurations.GetGeneralSettings(ApiUserOwnerId, ConfigurationSectionsEnum.O365NotificationSettings);
            return metadata ? ResponseMessage(data) : Request.CreateResponse(HttpStatusCode.OK, data.ConfigurationItems);
        }

        /// <summary>
        /// Saves the o365 noti settings.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("o365-noti-settings")]
        [HttpPut]
        public HttpResponseMessage SaveO365NotiSettings(ConfigurationItemsInputDto settings)
        {
            // UserId is forced to the caller's owner, so the save lands in the same section that
            // the read above loads.
            settings.UserId = ApiUserOwnerId;
            return ResponseMessage(HcConfigurations.SaveGeneralSettings(settings, ConfigurationSectionsEnum.O365NotificationSettings));
        }
        #endregion

        #region Reseller Relationship

        /// <summary>
        /// Gets the o365 relationship URL.
        /// </summary>
        /// <param name="serverRoleId">The server role identifier.</param>
        /// <returns>HttpResponseMessage.</returns>
        [HttpGet]
        [Route("reseller-relationship-url")]
        public HttpResponseMessage GetO365RelationshipUrl(int serverRoleId = 0)
        {
            // The server role id defaults to 0 when not given and is passed through unchanged.
            return ResponseMessage(_iOrganizationTransaction.GetResellerRelationshipUrl(serverRoleId));
        }
        #endregion


        #region Helpers

        /// <summary>
        /// The answer of a transaction: 400 with a refusal (a Failure or Error status, or not IsSuccess with a message,
        /// error code or result saying why), else 200 with what it gave.
        /// </summary>
        private HttpResponseMessage ResponseMessage(object result)
        {
            // The as cast gives null for anything that is not a StatusDto, and those results are
            // always answered with 200.
            var status = result as StatusDto;
            // A StatusDto is refused when its Status is Failure or Error, whatever IsSuccess says.
            // With Status null, it is refused only when IsSuccess is false and a message, error
            // code or result is present. For example, Status null, IsSuccess false and Message "x"
            // gives 400, while the same with nothing filled in gives 200.
            var refused = status != null && (status.Status == StatusCodes.Failure || status.Status == StatusCodes.Error
                || (status.Status == null && !status.IsSuccess && (status.Message != null || status.ErrorCode != null || status.Result != null)));
            return Request.CreateResponse(refused ? HttpStatusCode.BadRequest : HttpStatusCode.OK, result);
        }

        private HttpResponseMessage NotFound(string message)
        {
            // The body is the bare message string.
            return Request.CreateResponse(HttpStatusCode.NotFound, message);
        }

        private HttpResponseMessage Forbidden()
        {
            // Every refusal carries the same unauthorized-access text from StaticResources.
            return Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
        }

        /// <summary>
        /// Whether the caller may act for this owner: itself, or the host or reseller above it.
        /// </summary>
        private bool HasRights(int ownerId)
        {
            // A caller id of 0 is always refused. Otherwise an owner of 0 or the caller's own id
            // passes without a lookup. For example, with ApiUserId 7, owner 7 returns true at
            // once, while owner 9 asks ValidateRights(ConditionalApiUserId, 9).
            return ApiUserId != 0 && (ownerId == 0 || ownerId == ApiUserId || _iUserPermissionsTransaction.ValidateRights(ConditionalApiUserId, ownerId));
        }

        /// <summary>
        /// The Office 365 organization, when the caller has rights over its owner; else null.
        /// </summary>
        private O365OrganizationDto O365Organization(int organizationId)
        {
            // Every caller of this helper turns null into a 404, so a missing organization and a
            // refused one look the same.
            var organization = _iOrganizationTransaction.GetO365OrganizationDetails(organizationId);
            // The loaded DTO itself is returned only when both IsSuccess and the owner check hold.
            return organization.IsSuccess && HasRights(organization.OwnerId) ? organization : null;
        }

        /// <summary>
        /// The Office 365 user of the organization, when the caller has rights over it; else null.
        /// </summary>
        private O365UserDto O365User(int organizationId, int o365UserId)
        {
            // The user is loaded only after the organization passes its check, so no user lookup
            // happens for an organization the caller cannot reach.
            var user = O365Organization(organizationId) == null ? null : _iO365UserTransaction.GetO365UserDetails(o365UserId);
            // A user whose OrganizationId differs from the route's is treated as missing, so a
            // user id from another organization cannot be reached through this one.
            return user != null && user.OrganizationId == organizationId ? user : null;
        }

        /// <summary>
        /// The organization of the subscription, when the caller has rights over it; else null.
        /// </summary>
        private O365OrganizationDto SubscriptionOrganization(int subscriptionId)
        {
            // A missing subscription returns null before any organization lookup.
            var subscription = _iO365SubscriptionTransaction.GetO365SubscriptionDetails(subscriptionId);
            // Otherwise the result is whatever O365Organization gives for the subscription's
            // OrganizationId. For example, subscription 5 in organization 3 yields organization 3
            // only if the caller has rights over its owner.
            return subscription == null ? null : O365Organization(subscription.OrganizationId);
        }

        #endregion

        #endregion
    }
}
