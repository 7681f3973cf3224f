using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Office365Skype;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;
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

        private readonly IOrganizationTransaction _iOrganizationTransaction;
        private readonly IUserPermissionsTransaction _iUserPermissionsTransaction;
        private readonly IO365SubscriptionTransaction _iO365SubscriptionTransaction;
        private readonly IServersTransaction _iServersTransaction;
        private readonly ICustomerSettingTransaction _iCustomerSettingTransaction;
        private readonly IO365UserTransaction _iO365UserTransaction;
        private readonly IOffice365SharePointSiteTransaction _iO365SharepointSiteTransaction;
        private readonly IUserTransaction _iPanelUserTransaction;
        private readonly IServerResourcesReportTransaction _iServerResourceTransaction;
        private readonly IOffice365SkypeOrganizationTransaction _iSkypeOrganizationTransaction;
        private readonly IOffice365SkypeUserTransaction _iSkypeUserTransaction;
        private readonly IMicrosoftAzureTransaction _iAzureTransaction;
        private readonly IResourceTransaction _iResourceTransaction;

        /// <summary>
        /// Initializes a new instance of the <see cref="O365OrganizationsController"/> class.
        /// </summary>
        public O365OrganizationsController(IOrganizationTransaction organizationTransaction, IUserPermissionsTransaction userTransaction, IO365SubscriptionTransaction subscriptionsTransaction, IServersTransaction serversTransaction, ICustomerSettingTransaction customerSettingTransaction, IO365UserTransaction o365UserTransaction, IOffice365SharePointSiteTransaction o365SharepointSiteTransaction, IUserTransaction panelUserTransaction, IServerResourcesReportTransaction serverResourceTransaction, IMicrosoftAzureTransaction azureTransaction, IResourceTransaction resourceTransaction, IOffice365SkypeOrganizationTransaction skypeOrganizationTransaction, IOffice365SkypeUserTransaction skypeUserTransaction)
        {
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
            var apiUserId = ApiContext.ApiUserId;
            // Panel users are scoped to the customer they act for, while API users are scoped to
            // themselves. Both ids are passed on so the transaction can check ownership against
            // the right account.
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            // A GET with no query string binds orgSearch to null. An empty search object is used
            // instead, so the assignment on the next line cannot throw.
            if (orgSearch == null) orgSearch = new O365OrganizationSearchDto();
            // The search is stamped with the current UTC time on the server. Date-based filtering
            // downstream therefore never depends on the caller's clock or time zone.
            orgSearch.UtcToday = DateTime.UtcNow;
            var data = _iOrganizationTransaction.GetAllO365Organizations(apiUserId, conditionalApiUserId, orgSearch);
            // The two mapping targets differ, so the response shape depends on IsMetaDataRequired.
            // The cast to object lets both branches of the conditional share one type.
            var list = orgSearch.IsMetaDataRequired ? (object)Mapper.Map<O365OrganizationWithMetaData>(data) : Mapper.Map<O365Organization>(data);
            return ResponseMessage(list);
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
            try
            {

                var apiUserId = ApiContext.ApiUserId;

                // The mapped entity is corrected below before it is saved. These assignments come
                // after the mapping, so a client can never set these fields through the DTO.
                var model = Mapper.Map<DAL.Models.O365Organization>(input);
                // A new organization never starts with an ERP link, whatever the input carries.
                model.ErpOrganizationId = null;
                model.IsDeleted = false;
                model.IsSuspended = false;
                // When no domain prefix is supplied, the SystemId as sent is used. This happens
                // before SystemId is lowercased, so the prefix keeps the caller's casing. For
                // example, SystemId "Acme" gives DomainPrefix "Acme" and SystemId "acme".
                model.DomainPrefix = input.DomainPrefix ?? input.SystemId;
                // The created and last-updated dates are set to the same instant by the chained
                // assignment.
                model.CreatedDate = model.LastUpdatedDate = DateTime.UtcNow;
                model.PartnerCode = input.ResellerId;
                // SystemId is stored in lower case. This throws if SystemId is null, and the catch
                // below rewraps that exception.
                model.SystemId = input.SystemId.ToLower();

                // A new server takes precedence over an existing one. If both are null, a null
                // server id is passed on.
                var serverId = input.NewServerId ?? input.ExistingServerId;

                var response = _iOrganizationTransaction.AddO365Organizations(apiUserId, ApiContext.PanelUserId, model, serverId, input.O365SubscriptionId);
                // A BadGateway failure is returned as it stands. Any other failure is returned by
                // the next check in the same way, so the two branches currently behave
                // identically.
                if (response.IsFailure && response.HttpStatusMessage == HttpStatusCode.BadGateway)
                    return ResponseMessage(response);

                if (response.IsFailure)
                    return ResponseMessage(response);


                // The update runs only after a successful add. It persists the item the add
                // returned, and the id it gives back is the one reported to the caller.
                var id = _iOrganizationTransaction.UpdateO365Organization(apiUserId, response.Item);

                return ResponseMessage(new { OrganizationId = id, input.SystemName });

            }
            catch (Exception ex)
            {
                // The exception is rethrown as a plain Exception whose message is the original
                // message plus the inner exception's text. The original type and stack trace are
                // not kept.
                throw new Exception(ex.Message + " " + ex.InnerException);
            }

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
            var apiUserId = ApiContext.ApiUserId;
            var response = _iOrganizationTransaction.DeleteOrganization(apiUserId, ApiContext.PanelUserId, organizationId);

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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;

            // Only this lookup receives ApiVersion and the panel-user flag, so the data returned
            // can vary with the API version in use.
            var data = _iOrganizationTransaction.GetO365Organization(apiUserId, conditionalApiUserId, organizationId, ApiVersion, ApiContext.IsPanelUser);


            var list = Mapper.Map<O365Organization>(data);

            // The group SharePoint setting wins over the Office 365 SharePoint setting. The
            // null-conditional operators let a missing organization fall through to the else
            // branch without throwing.
            if (data?.GroupSharepointSetting != null)
            {
                list.BasicSharepointSettings = Mapper.Map<SharepointSettingBasics>(data.GroupSharepointSetting);
            }
            else
            {
                // This line can be reached with data null. Then null is handed to the mapper, so
                // what BasicSharepointSettings receives depends on how the mapper treats a null
                // source.
                list.BasicSharepointSettings = Mapper.Map<SharepointSettingBasics>(data?.Office365SharepointSetting);
            }

            if (data != null)
            {
                // Billing status comes from a long optional navigation chain. Any null link, or an
                // empty cycle list, gives a default BillingCycleStatus instead of null.
                // FirstOrDefault takes whichever cycle the collection yields first, because no
                // ordering is applied.
                list.BillingCycleStatus = data.O365Subscription?.O365AzureSubscription?.Offer?.Customer?.Customer?.Office365CustomerBillingCycles?.Select(c => new BillingCycleStatus
                {
                    Status = c.CycleStatus,
                    Date = c.CreatedDate
                }).FirstOrDefault() ?? new BillingCycleStatus();
            }
            return ResponseMessage(list);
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
        [Audit("O365Organizations", " ", "TransferO365Organization", "organizationId")]
        public HttpResponseMessage TransferO365Organization(int organizationId, TransferO365Organization input)
        {
            // The route is audited, but the body returns 200 OK without reading organizationId or
            // input.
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            // Read endpoints here pass both the caller id and the scoped customer id. The update
            // endpoints below pass only the caller id.
            var data = _iSkypeOrganizationTransaction.GetOrganizationSkypeDefaultDetails(apiUserId, conditionalApiUserId, organizationId);
            var metadata = Mapper.Map<O365SkypeOrganizationDetails>(data);
            return ResponseMessage(metadata);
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
            var apiUserId = ApiContext.ApiUserId;
            var response = _iSkypeOrganizationTransaction.UpdateSkypeOrganizationPrivacyConfig(apiUserId, organizationId, input);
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
            var apiUserId = ApiContext.ApiUserId;
            var response = _iSkypeOrganizationTransaction.UpdateSkypeOrganizationMeetingConfig(apiUserId, organizationId, input);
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
            var apiUserId = ApiContext.ApiUserId;
            var response = _iSkypeOrganizationTransaction.UpdateSkypeOrganizationPushNotificationConfig(apiUserId, organizationId, input);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var response = _iSkypeOrganizationTransaction.GetPrivacyConfiguration(apiUserId, conditionalApiUserId, organizationId);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var response = _iSkypeOrganizationTransaction.GetMeetingConfiguration(apiUserId, conditionalApiUserId, organizationId);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var response = _iSkypeOrganizationTransaction.GetPushNotificationConfiguration(apiUserId, conditionalApiUserId, organizationId);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;

            // userPolicy is bound from the query string and dereferenced without a null check. A
            // request without query parameters may therefore fail here.
            var data = _iSkypeOrganizationTransaction.GetO365Policy(apiUserId, conditionalApiUserId, organizationId, userPolicy.PolicyType);

            return ResponseMessage(data);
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
            var apiUserId = ApiContext.ApiUserId;
            // The allowed-domain add and remove actions share the same route and verb, and so do
            // the blocked-domain pair. Route resolution alone cannot tell these actions apart.
            var response = _iSkypeOrganizationTransaction.AddAllowedFederatedDomain(apiUserId, organizationId, input);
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
            var apiUserId = ApiContext.ApiUserId;
            var response = _iSkypeOrganizationTransaction.AddBlockedFederatedDomain(apiUserId, organizationId, input);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Removes the allowed federated domain.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-federation/allowed-domains")]
        [HttpPut]
        [ValidateModel]
        [Audit("O365Organizations", "RemoveAllowedFederatedDomain", "", "")]
        public HttpResponseMessage RemoveAllowedFederatedDomain(int organizationId, SkypeOnlineFederatedDomainDto input)
        {
            var apiUserId = ApiContext.ApiUserId;
            var response = _iSkypeOrganizationTransaction.RemoveAllowedFederatedDomain(apiUserId, organizationId, input);
            return ResponseMessage(response);
        }

        /// <summary>
        /// Removes the blocked federated domain.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>HttpResponseMessage.</returns>
        [Route("organizations/{organizationId:int:min(1)}/skype-federation/blocked-domains")]
        [HttpPut]
        [ValidateModel]
        [Audit("O365Organizations", "RemoveBlockedFederatedDomain", "", "")]
        public HttpResponseMessage RemoveBlockedFederatedDomain(int organizationId, SkypeOnlineFederatedDomainDto input)
        {
            var apiUserId = ApiContext.ApiUserId;
            var response = _iSkypeOrganizationTransaction.RemoveBlockedFederatedDomain(apiUserId, organizationId, input);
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
            var apiUserId = ApiContext.ApiUserId;
            var response = _iSkypeOrganizationTransaction.GetAllowedFederatedDomains(apiUserId, organizationId);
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
            var apiUserId = ApiContext.ApiUserId;
            var response = _iSkypeOrganizationTransaction.GetBlockedFederatedDomains(apiUserId, organizationId);
            return ResponseMessage(response);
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
            var apiUserId = ApiContext.ApiUserId;
            var response = _iSkypeOrganizationTransaction.UpdateSkypeOrganizationFederationSettings(apiUserId, organizationId, input);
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
            var apiUserId = ApiContext.ApiUserId;
            // Panel users act for their customer. Everyone else acts as themselves. The same
            // fallback is used by the licence endpoints below.
            var client = ApiContext.PanelUserCustomerId ?? apiUserId;

            var model = Mapper.Map<DAL.Models.O365UserProfile>(input);

            // The organization id is taken from the body, not from the {organizationId} route
            // segment. The two values are not compared.
            var response = _iO365UserTransaction.AddO365Users(apiUserId, ApiContext.PanelUserId, client, input.O365OrganizationId, input.Password, model, input.LicenseOptions);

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
            var apiUserId = ApiContext.ApiUserId;
            var client = ApiContext.PanelUserCustomerId ?? ApiContext.ApiUserId;

            var response = _iO365UserTransaction.AddO365UserLicenses(apiUserId, client, ApiContext.PanelUserId, input, organizationId, userId);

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
            var apiUserId = ApiContext.ApiUserId;
            var client = ApiContext.PanelUserCustomerId ?? ApiContext.ApiUserId;

            var response = _iO365UserTransaction.RemoveO365UserLicenses(apiUserId, client, ApiContext.PanelUserId, input, organizationId, userId);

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
            var apiUserId = ApiContext.ApiUserId;
            var response = _iO365UserTransaction.DeleteO365User(apiUserId, ApiContext.PanelUserId, organizationId, userId);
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
            var apiUserId = ApiContext.ApiUserId;

            // The search DTO is converted to the data-layer search model before the query runs.
            var data = _iO365UserTransaction.GetAllO365Users(apiUserId, organizationId, O365UserModelMapper.ToDal(searchDto));
            var model = data.ToModel();

            // Skype details are fetched only for users listed in data.SkypeOnlineUsers. If that
            // list is null, a null array is passed on.
            var skypeUsers = _iSkypeUserTransaction.UsersDetailsFromSkype(data.SkypeOnlineUsers?.Select(c => new Models.Office365.Office365User { UserPrincipalName = c.O365UserEmail }).ToArray(), organizationId);

            // Each listed user is paired with the Skype record whose principal name matches,
            // compared without regard to case. When there is no match, skype is null. The lookup
            // is linear per user, so the cost grows with both list sizes.
            var metaData = model.ResultSet.Select(item => new
            {
                o365User = item,
                skype = skypeUsers.Result.ResultSet.FirstOrDefault(c => c.UserPrincipalName.EqualsIgnoreCase(item.UserPrincipalName))
            });

            // TotalCount comes from the unpaged query result, not from the number of items in this
            // page.
            return ResponseMessage(new Result<dynamic>(metaData, model.TotalCount));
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
            var apiUserId = ApiContext.ApiUserId;
            var data = _iO365UserTransaction.GetO365User(apiUserId, o365UserId);
            var model = data.ToModel();

            return ResponseMessage(model);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            // The user is loaded first to get the email address, because Skype calls are keyed by
            // principal name rather than by the panel's user id. A missing user throws on
            // data.O365UserEmail.
            var data = _iO365UserTransaction.GetO365User(apiUserId, o365UserId);
            var metaData = this._iO365UserTransaction.GetUserSkypeInformation(apiUserId, conditionalApiUserId, organizationId,
                       new Models.Office365.Office365User { UserPrincipalName = data.O365UserEmail });
            return ResponseMessage(metaData);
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
            var apiUserId = ApiContext.ApiUserId;
            var response = _iO365UserTransaction.ChangeO365UserPassword(apiUserId, organizationId, o365UserId, input.Password);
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
            // userAudioVideoSettingsDto has no [FromUri] on this GET, so Web API tries to bind
            // this complex type from the body.
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var data = _iO365UserTransaction.GetO365User(apiUserId, o365UserId);

            var response = _iSkypeUserTransaction.GetUserOrganizationAudioVideoStatus(apiUserId, conditionalApiUserId, new Models.Office365.Office365User { UserPrincipalName = data.O365UserEmail }, organizationId, userAudioVideoSettingsDto);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var data = _iO365UserTransaction.GetO365User(apiUserId, o365UserId);

            var response = _iSkypeUserTransaction.UpdateUserAudioVideoStatus(apiUserId, conditionalApiUserId, new Models.Office365.Office365User { UserPrincipalName = data.O365UserEmail }, organizationId, userAudioVideoSettingsDto);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var data = _iO365UserTransaction.GetO365User(apiUserId, o365UserId);

            // Every policy endpoint below calls the same method with the caller-supplied
            // PolicyType. The route name does not limit which policy type is assigned. The
            // trailing 1 is passed to each of them unchanged.
            var response = _iSkypeUserTransaction.AssignPolicyToUser(apiUserId, conditionalApiUserId, userPolicyDto.PolicyType, new Models.Office365.Office365User { UserPrincipalName = data.O365UserEmail, PolicyPackageName = userPolicyDto.PolicyName }, organizationId, 1);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var data = _iO365UserTransaction.GetO365User(apiUserId, o365UserId);

            var response = _iSkypeUserTransaction.AssignPolicyToUser(apiUserId, conditionalApiUserId, userPolicyDto.PolicyType, new Models.Office365.Office365User { UserPrincipalName = data.O365UserEmail, PolicyPackageName = userPolicyDto.PolicyName }, organizationId, 1);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var data = _iO365UserTransaction.GetO365User(apiUserId, o365UserId);

            var response = _iSkypeUserTransaction.AssignPolicyToUser(apiUserId, conditionalApiUserId, userPolicyDto.PolicyType, new Models.Office365.Office365User { UserPrincipalName = data.O365UserEmail, PolicyPackageName = userPolicyDto.PolicyName }, organizationId, 1);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var data = _iO365UserTransaction.GetO365User(apiUserId, o365UserId);

            var response = _iSkypeUserTransaction.AssignPolicyToUser(apiUserId, conditionalApiUserId, userPolicyDto.PolicyType, new Models.Office365.Office365User { UserPrincipalName = data.O365UserEmail, PolicyPackageName = userPolicyDto.PolicyName }, organizationId, 1);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var data = _iO365UserTransaction.GetO365User(apiUserId, o365UserId);

            var response = _iSkypeUserTransaction.AssignPolicyToUser(apiUserId, conditionalApiUserId, userPolicyDto.PolicyType, new Models.Office365.Office365User { UserPrincipalName = data.O365UserEmail, PolicyPackageName = userPolicyDto.PolicyName }, organizationId, 1);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var data = _iO365UserTransaction.GetO365User(apiUserId, o365UserId);

            var response = _iSkypeUserTransaction.AssignPolicyToUser(apiUserId, conditionalApiUserId, userPolicyDto.PolicyType, new Models.Office365.Office365User { UserPrincipalName = data.O365UserEmail, PolicyPackageName = userPolicyDto.PolicyName }, organizationId, 1);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var data = _iO365UserTransaction.GetO365User(apiUserId, o365UserId);

            var response = _iSkypeUserTransaction.AssignPolicyToUser(apiUserId, conditionalApiUserId, userPolicyDto.PolicyType, new Models.Office365.Office365User { UserPrincipalName = data.O365UserEmail, PolicyPackageName = userPolicyDto.PolicyName }, organizationId, 1);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var data = _iO365UserTransaction.GetO365User(apiUserId, o365UserId);

            var response = _iSkypeUserTransaction.AssignPolicyToUser(apiUserId, conditionalApiUserId, userPolicyDto.PolicyType, new Models.Office365.Office365User { UserPrincipalName = data.O365UserEmail, PolicyPackageName = userPolicyDto.PolicyName }, organizationId, 1);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var data = _iO365SubscriptionTransaction.GetO365Subscription(apiUserId, conditionalApiUserId, organizationId, subSearchDto);
            // serverRoleId is echoed back from the query. This throws if subSearchDto was not
            // bound.
            var metadata = new
            {
                subscriptions = Mapper.Map<Subscription[]>(data.ResultSet),
                o365Organization = Mapper.Map<O365Organization>(data.O365Organization),
                serverRoleId = subSearchDto.ServerRoleId
            };
            return ResponseMessage(new Result<dynamic>(metadata, data.TotalCount));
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
            var apiUserId = ApiContext.ApiUserId;
            var list = Mapper.Map<DAL.Models.O365Subscription[]>(input.Subscriptions);
            // The organization id is read from the body, not from the route.
            var response = _iO365SubscriptionTransaction.AddO365Subscription(apiUserId, ApiContext.PanelUserId, input.O365OrganizationId, list);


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
            var apiUserId = ApiContext.ApiUserId;
            var model = Mapper.Map<DAL.Models.O365Subscription>(input);

            var response = _iO365SubscriptionTransaction.UpdateO365Subscription(apiUserId, ApiContext.PanelUserId, subscriptionId, model);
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
            var apiUserId = ApiContext.ApiUserId;
            var data = _iO365SubscriptionTransaction.GetO365Subscription(apiUserId, subscriptionId);
            var model = Mapper.Map<Subscription>(data);
            return ResponseMessage(model);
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
            var apiUserId = ApiContext.ApiUserId;
            // Resume and suspend share one transaction method. Passing false lifts the suspension,
            // and passing true applies it.
            var response = _iO365SubscriptionTransaction.SuspendO365Subscription(apiUserId, ApiContext.PanelUserId, subscriptionId, false);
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
            var apiUserId = ApiContext.ApiUserId;
            var response = _iO365SubscriptionTransaction.SuspendO365Subscription(apiUserId, ApiContext.PanelUserId, subscriptionId, true);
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
            var userProfileId = ApiContext.ApiUserId;

            // The results are materialised with ToArray before they are projected into DTOs. The
            // transaction is therefore queried once, before the mapping runs.
            var data = this._iOrganizationTransaction.GetAllExgPfMailBoxes(userProfileId, null, organizationId)
                .ToArray()
                .Select(x => new O365ExgPfMailBoxDto(x));

            // The response carries the item count alongside the data.
            return ResponseMessage(data, ResponseOption.ObjectWithCount);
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
            var apiUserId = ApiContext.ApiUserId;

            // The null argument leaves out the scoped customer id that other reads pass.
            var data = _iOrganizationTransaction.GetO365OrganizationPolicies(apiUserId, null, organizationId).ToArray();

            return ResponseMessage(data.Select(c => new O365ActiveSyncPolicyDto(c)));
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
        public HttpResponseMessage GetOffice365Offers()
        {
            var apiUserId = ApiContext.ApiUserId;
            // Offers are scoped by the panel customer id only. For non-panel callers this argument
            // is null, not the API user id.
            var data = _iAzureTransaction.GetOffice365Offers(apiUserId, ApiContext.PanelUserCustomerId);
            return ResponseMessage(data);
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
            var apiUserId = ApiContext.ApiUserId;
            var response = _iAzureTransaction.AddUpdateOffice365Offers(apiUserId, ApiContext.PanelUserId, input);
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
        public HttpResponseMessage UpdateOffersBillingCycle()
        {
            var apiUserId = ApiContext.ApiUserId;
            var response = _iAzureTransaction.UpdateOffersBillingCycle(apiUserId, ApiContext.PanelUserId);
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
            var apiUserId = ApiContext.ApiUserId;
            var response = _iAzureTransaction.DeleteOffice365Offers(apiUserId, ApiContext.PanelUserId, offerId);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            // The method name is spelled this way in the transaction interface, so it must be
            // called as written.
            var data = _iAzureTransaction.GetOffice365Coustomers(apiUserId, conditionalApiUserId, customerDto.ServerRoleId);
            return ResponseMessage(new { subscriptions = data });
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
            var apiUserId = ApiContext.ApiUserId;
            // The panel customer id is passed as it stands, so for API users it is null.
            var response = _iAzureTransaction.ImportOffice365Customer(apiUserId, ApiContext.PanelUserId, customerDto.ServerRoleId, ApiContext.PanelUserCustomerId);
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
            var apiUserId = ApiContext.ApiUserId;
            // The organization id is read from the bound DTO, not from the route segment.
            var data = _iPanelUserTransaction.GetOffice365SharePointWebTemplates(apiUserId, null, webTemplateDto.OrganizationId, webTemplateDto.SearchString);


            var metadata = Mapper.Map<O365SpWebTemplate>(data.ResultSet);
            return ResponseMessage(new Result<O365SpWebTemplate>(metadata, data.TotalCount));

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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            var data = _iCustomerSettingTransaction.GetO365OrganizationNotificationSettings(apiUserId, conditionalApiUserId);

            // With metadata true, the settings are mapped to DTOs and wrapped by ResponseMessage.
            // With false, the raw data is returned with 200 OK and no wrapper.
            return metadata ? ResponseMessage(Mapper.Map<ConfigurationItemDto[]>(data)) :
                                              Request.CreateResponse(HttpStatusCode.OK, data);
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
            var apiUserId = ApiContext.ApiUserId;
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            _iCustomerSettingTransaction.AddUpdateO365OrganizationNotificationSettings(apiUserId, conditionalApiUserId, settings);
            // The saved input is echoed back. Nothing is re-read after the save.
            return ResponseMessage(settings);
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
            var conditionalApiUserId = ApiContext.IsPanelUser ? ApiContext.PanelUserCustomerId : ApiContext.ApiUserId;
            // A serverRoleId of 0 is the default when the query omits it.
            var data = _iServerResourceTransaction.GetO365SetupUrl(ApiContext.ApiUserId, conditionalApiUserId, serverRoleId);
            return ResponseMessage(data);
        }
        #endregion

        #endregion
    }
}
