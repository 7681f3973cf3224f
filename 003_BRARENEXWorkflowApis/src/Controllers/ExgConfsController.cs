/*
 * Exposes the "exchange" Web API routes that read and change mailbox databases, public-folder
 * mailboxes, ActiveSync policies, Outlook Anywhere settings and organization sync settings, with
 * the ValidateRights filter on the whole class. Each action takes the route values and the request
 * body, merges them into one DTO, and hands it to a single IExgConfTransaction method. GET actions
 * run inside TryCatchGetResponseMessage, and actions that change data run inside
 * TryCatchRequestWithApplyContext. Both helpers come from the base controller and build the
 * HttpResponseMessage. The private Of helper writes route values, and in some actions the base
 * controller's ApiUserId, onto the body DTO. Sync uses Of in the same way for the three
 * organization sync endpoints.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Exchange controller defines all exchange related services
    /// </summary>
    [RoutePrefix("exchange"), ValidateRights]
    public class ExgConfsController : BaseController
    {
        #region Constructor and private members

        private readonly IUserPermissionsTransaction _userPermTransaction;
        /// <summary>
        /// Every action in this controller sends its work to this transaction. The routes decide
        /// which of its methods runs.
        /// </summary>
        private readonly IExgConfTransaction _exchangeTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;

        /// <summary>
        /// Constructor Injection
        /// </summary>
        /// <param name="exchangeTransaction"></param>
        /// <param name="userPermTransaction"></param>
        /// <param name="organizationTransaction"></param>
        public ExgConfsController(IExgConfTransaction exchangeTransaction, IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction organizationTransaction)
        {
            _exchangeTransaction = exchangeTransaction;
            _userPermTransaction = userPermTransaction;
            _organizationTransaction = organizationTransaction;
        }
        #endregion

        /// <summary>
        /// Get All Exchange MailboxDatabases
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("{serverRoleId:int:min(1)}/mailbox-databases"),Route("{serverRoleId:int:min(1)}/mailbox-databases/{userId:int:min(0)}"),ValidateModel]
        public HttpResponseMessage GetAllExgMailBoxesDB([FromUri]ExgMailboxDatabaseSearchDto searchDto, int serverRoleId, int userId = 0)
        {
            // A fresh search DTO is built from the route values. Of the query-bound searchDto,
            // only UserName is copied, so any other query field never reaches the transaction. The
            // null-conditional covers a request that sends no query values. On the shorter route
            // userId keeps its default of 0. For example, GET exchange/3/mailbox-databases gives
            // ServerRoleId 3, UserId 0 and UserName taken from the query string.
            return TryCatchGetResponseMessage(()=> _exchangeTransaction.GetAllExchangeMailboxDatabases(new ExgMailboxDatabaseSearchDto { ServerRoleId = serverRoleId, UserId = userId, UserName = searchDto?.UserName }));
        }

        /// <summary>
        /// AssignMailBoxDB2User
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost, Route("mailbox-databases/{userId:int:min(1)}/assign"), ValidateModel, Audit("ExgConfs", "AssignMailBoxDB2User", "userId", "")]
        public HttpResponseMessage AssignMailBoxDB2User(int userId,AssignExgMailboxDatabasesDto input)
        {
            // The user's assignment of the role's databases is passed on as input.Databases with the
            // role (an empty list takes them away); any other field on the DTO is ignored here. Reads use
            // TryCatchGetResponseMessage, while every write goes through
            // TryCatchRequestWithApplyContext; keep new writes on the latter.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.AssignMailboxDatabase2User(new AssignExgMailboxDatabasesDto { UserId = userId, MailboxDatabases = input.MailboxDatabases, ServerRoleId = input.ServerRoleId, AddedBy = ApiUserId }));
        }

        /// <summary>
        /// AddExgMailboxDatabase
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="mailboxDto"></param>
        /// <returns></returns>
        [HttpPost, Route("{serverRoleId:int:min(1)}/mailbox-databases"), ValidateModel, Audit("ExgConfs", "AddExgMailboxDatabase", "", "mailboxDto.MailboxDatabaseName")]
        public HttpResponseMessage AddExgMailboxDatabase(int serverRoleId,ExgAddMailboxDatabaseDto mailboxDto)
        {
            // Of puts the route's serverRoleId onto the body, so a ServerRoleId sent in the body
            // is replaced. This add action does not set ApiUserId, while the update and delete
            // actions for mailbox databases do.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.AddMailboxDatabase(Of(mailboxDto, d => d.ServerRoleId = serverRoleId)));
        }

        /// <summary>
        /// Edit ExgMailboxDatabase
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="pfMailboxDto"></param>
        [HttpPut, Route("{serverRoleId:int:min(1)}/mailbox-databases"), ValidateModel, Audit("ExgConfs", "UpdateExgMailboxDatabase", "", "pfMailboxDto.MailboxDatabaseName")]
        public HttpResponseMessage UpdateExgMailboxDatabase(int serverRoleId,ExgUpdateMailboxDatabaseDto pfMailboxDto)
        {
            // Both ServerRoleId and ApiUserId are written after binding, so the route value and
            // the calling API user take precedence over whatever the body carried for those two
            // fields.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.UpdateMailboxDatabase(Of(pfMailboxDto, d => { d.ServerRoleId = serverRoleId; d.ApiUserId = ApiUserId; })));
        }

        /// <summary>
        /// Delete ExgMailboxDatabase
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="mailboxDatabaseName"></param>
        [HttpDelete, Route("{serverRoleId:int:min(1)}/mailbox-databases/{mailboxDatabaseName}"), Audit("ExgConfs", "DeleteExgMailboxDatabase", "", "mailboxDatabaseName")]
        public HttpResponseMessage DeleteExgMailboxDatabase(int serverRoleId, string mailboxDatabaseName)
        {
            // A delete has no body, so the DTO is built only from the route: the database name
            // segment, the role id and the calling user. It reuses the update DTO type.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.DeleteMailboxDatabase(new ExgUpdateMailboxDatabaseDto { MailboxDatabaseName = mailboxDatabaseName, ServerRoleId = serverRoleId, ApiUserId = ApiUserId }));
        }

        /// <summary>
        /// Get All Exchange PfMailboxes
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("{serverRoleId:int:min(0)}/public-folder-mailboxes"), Route("{serverRoleId:int:min(0)}/public-folder-mailboxes/{userId:int:min(0)}")]
        public HttpResponseMessage GetAllExgPfMailBoxes(int serverRoleId, int userId = 0)
        {
            // These routes accept serverRoleId 0 (min(0)), but the public-folder write routes
            // require at least 1. There is no ValidateModel because nothing but route values is
            // bound.
            return TryCatchGetResponseMessage(()=> _exchangeTransaction.GetAllExchangePfMailboxes(new ExchangePfMailboxSearchDto { ServerRoleId = serverRoleId, UserId = userId }));
        }

        /// <summary>
        /// Add ExgPfMailBox
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="pfMailboxDto"></param>
        [HttpPost, Route("{serverRoleId:int:min(1)}/public-folder-mailboxes"), ValidateModel, Audit("ExgConfs", "AddExgPfMailBox", "", "pfMailboxDto.PfMailboxName")]
        public HttpResponseMessage AddExgPfMailBox(int serverRoleId, ExchangePfMailboxDto pfMailboxDto)
        {
            // Same merge as the mailbox database update: the route role id and the calling user
            // replace the body's values before the add runs.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.AddExchangePfMailbox(Of(pfMailboxDto, d => { d.ServerRoleId = serverRoleId; d.ApiUserId = ApiUserId; })));
        }

        /// <summary>
        /// Update ExgPfMailBox
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="pfMailboxDto"></param>
        [HttpPut, Route("{serverRoleId:int:min(1)}/public-folder-mailboxes"), ValidateModel, Audit("ExgConfs", "UpdateExgPfMailBox", "", "pfMailboxDto.PfMailboxName")]
        public HttpResponseMessage UpdateExgPfMailBox(int serverRoleId, UpdateExchangePfMailboxDto pfMailboxDto)
        {
            // The update DTO type differs from the add DTO, but Of treats both alike because it
            // only needs a class with a parameterless constructor.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.UpdateExchangePfMailbox(Of(pfMailboxDto, d => { d.ServerRoleId = serverRoleId; d.ApiUserId = ApiUserId; })));
        }

        /// <summary>
        /// DeleteExgPfMailBox
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="pfMailboxName"></param>
        [HttpDelete, Route("{serverRoleId:int:min(1)}/public-folder-mailboxes/{pfMailboxName}"), Audit("ExgConfs", "DeleteExgPfMailBox", "", "pfMailboxName")]
        public HttpResponseMessage DeleteExgPfMailBox(int serverRoleId, string pfMailboxName)
        {
            // The public-folder mailbox to delete is identified only by its name from the route
            // and the role id. The add DTO type is reused to carry them.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.DeleteExchangePfMailbox(new ExchangePfMailboxDto { PfMailboxName = pfMailboxName, ServerRoleId = serverRoleId, ApiUserId = ApiUserId }));
        }

        /// <summary>
        /// AssignExgPfMailBoxes
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="pfMailboxDto"></param>
        /// <returns></returns>
        [HttpPut, Route("{serverRoleId:int:min(1)}/public-folder-mailboxes/assign"), Audit("ExgConfs", "AssignExgPfMailBoxes", "", "pfMailboxDto.UserId")]
        public HttpResponseMessage AssignExgPfMailBoxes(int serverRoleId, AssignExchangePfMailboxDto pfMailboxDto)
        {
            // This PUT has no ValidateModel attribute, so the body reaches the transaction without
            // the model check used on the other writes. Its audit entry is keyed on the body's
            // UserId rather than a name.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.AssignExchangePfMailbox2User(Of(pfMailboxDto, d => { d.ServerRoleId = serverRoleId; d.ApiUserId = ApiUserId; })));
        }
        #region ActiveSync

        /// <summary>
        /// ActiveSyncPolicies
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <returns></returns>
        [HttpGet, Route("{serverRoleId:int:min(1)}/activesync-policies")]
        public HttpResponseMessage ActiveSyncPolicies([FromUri] int serverRoleId)
        {
            // [FromUri] on a plain int still binds from the route segment here, because Web API
            // binds simple types from the URI by default.
            return TryCatchGetResponseMessage(()=> _exchangeTransaction.GetAllActiveSyncPolicies(serverRoleId));
        }

        /// <summary>
        /// AddActiveSyncPolicy
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="policyDto"></param>
        [HttpPost, Route("{serverRoleId:int:min(1)}/activesync-policies"),ValidateModel, Audit("ExgConfs", "AddActiveSyncPolicy", "", "policyDto.Name")]
        public HttpResponseMessage AddActiveSyncPolicy(int serverRoleId, ActiveSyncPolicyDto policyDto)
        {
            // Only ServerRoleId is forced from the route. The ActiveSync policy add and update
            // actions do not set ApiUserId on the DTO.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.AddActiveSyncPolicy(Of(policyDto, d => d.ServerRoleId = serverRoleId)));
        }

        /// <summary>
        /// UpdateActiveSyncPolicy
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="policyDto"></param>
        [HttpPut, Route("{serverRoleId:int:min(1)}/activesync-policies"), ValidateModel, Audit("ExgConfs", "UpdateActiveSyncPolicy", "", "policyDto.Name")]
        public HttpResponseMessage UpdateActiveSyncPolicy(int serverRoleId, ActiveSyncPolicyDto policyDto)
        {
            // The same DTO type as the add action is used. The policy to change is identified by
            // the Name in the body, not by the route.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.UpdateActiveSyncPolicy(Of(policyDto, d => d.ServerRoleId = serverRoleId)));
        }

        /// <summary>
        /// SetDefaultActiveSyncPolicy
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="policyDto"></param>
        /// <returns></returns>
        [HttpPut, Route("{serverRoleId:int:min(1)}/activesync-policies/set-default"), ValidateModel, Audit("ExgConfs", "SetDefaultActiveSyncPolicy", "", "policyDto.Name")]
        public HttpResponseMessage SetDefaultActiveSyncPolicy(int serverRoleId, DefaultASyncPolicyDto policyDto)
        {
            // The body names the policy to make the default for the role. The route role id
            // overrides any ServerRoleId in the body.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.SetActiveSyncPolicyAsDefault(Of(policyDto, d => d.ServerRoleId = serverRoleId)));
        }

        /// <summary>
        /// DeleteActiveSyncPolicy
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="policyName"></param>
        [HttpDelete, Route("{serverRoleId:int:min(1)}/activesync-policies/{policyName}"), Audit("ExgConfs", "DeleteActiveSyncPolicy", "", "policyName")]
        public HttpResponseMessage DeleteActiveSyncPolicy(int serverRoleId, string policyName)
        {
            // The delete reuses the set-default DTO type and fills only the role id and the policy
            // name from the route.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.DeleteActiveSyncPolicy(new DefaultASyncPolicyDto { ServerRoleId = serverRoleId, Name = policyName }));
        }

        /// <summary>
        /// GetActiveSyncPolicy
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="policyName"></param>
        /// <returns></returns>
        [HttpGet, Route("{serverRoleId:int:min(1)}/activesync-policies/{policyName}")]
        public HttpResponseMessage GetActiveSyncPolicy(int serverRoleId, string policyName)
        {
            // This shares the route template with DeleteActiveSyncPolicy. The HTTP verb alone
            // picks which of the two runs.
            return TryCatchGetResponseMessage(()=> _exchangeTransaction.GetActiveSyncPolicy(new DefaultASyncPolicyDto { ServerRoleId = serverRoleId, Name = policyName }));
        }
        #endregion

        #region Outlook Anywhere
        /// <summary>
        /// GetOutlookAnywhereServers
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="casServer"></param>
        /// <returns></returns>
        [HttpGet, Route("{serverRoleId:int:min(1)}/outlook-anywhere"), Route("{serverRoleId:int:min(1)}/outlook-anywhere/{casServer}")]
        public HttpResponseMessage GetOutlookAnywhereServers(int serverRoleId, string casServer="")
        {
            // When the shorter route matches, casServer keeps its "" default and goes to the
            // transaction unchanged. Whether that means every CAS server is decided by the
            // transaction, not here.
            return TryCatchGetResponseMessage(()=> _exchangeTransaction.GetOutlookAnywhereServers(new OutlookAnywhrDto { ServerRoleId = serverRoleId, CasServer = casServer }));
        }

        /// <summary>
        /// UpdateOutlookAnywhere
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="outlookAnywhr"></param>
        [HttpPut, Route("{serverRoleId:int:min(1)}/outlook-anywhere")]
        public HttpResponseMessage UpdateOutlookAnywhere(int serverRoleId, OutlookAnywhrDto outlookAnywhr)
        {
            // Unlike most writes here, this PUT carries neither ValidateModel nor Audit. The route
            // role id and calling user are still stamped onto the body.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.UpdateOutlookAnywhere(Of(outlookAnywhr, d => { d.ServerRoleId = serverRoleId; d.ApiUserId = ApiUserId; })));
        }
        #endregion
        #region Organizations
        /// <summary>
        /// GetAllExchangeOrganizations
        /// </summary>
        /// <param name="orgSearch"></param>
        /// <returns></returns>
        [HttpGet, Route("organizations-settings"), ValidateModel]
        public HttpResponseMessage GetAllExchangeOrganizations([FromUri] OrganizationSyncSearchDto orgSearch)
        {
            // The query-bound search DTO is passed through untouched, so all its fields, unlike
            // the mailbox database search, reach the transaction.
            return TryCatchGetResponseMessage(()=> _exchangeTransaction.GetAllExchangeOrganizations(orgSearch));
        }

        /// <summary>
        /// GetOrganizationSyncDetails
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        [HttpGet, Route("organizations-settings/{organizationId:int:min(0)}", Name = "GetOrganizationSyncDetails")]
        public HttpResponseMessage GetOrganizationSyncDetails(int organizationId)
        {
            // organizationId may be 0 here (min(0)), but the organization write routes require 1
            // or more. The route is named so it can be used to generate links to it.
            return TryCatchGetResponseMessage(()=> _exchangeTransaction.GetOrganizationDetails(organizationId));
        }

        /// <summary>
        /// SaveSyncMailboxDatabase
        /// </summary>
        /// <param name="organizationId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPut, Route("organizations-settings/{organizationId:int:min(1)}")]
        public HttpResponseMessage SaveSyncMailboxDatabase(int organizationId, ExgUpdateOrganizationADSyncDto input)
        {
            // The three organization PUT endpoints share one DTO type and one transaction method.
            // Only the flag constant that Sync stamps on differs, and here it is
            // MailboxDatabaseSync for the base organizations-settings route.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.UpdateOrganizationSyncStatus(Sync(organizationId, input, ExgConfTransaction.MailboxDatabaseSync)));
        }

        /// <summary>
        /// UpdateResourceSyncStatus
        /// </summary>
        /// <param name="organizationId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPut, Route("organizations-settings/{organizationId:int:min(1)}/resource-sync")]
        public HttpResponseMessage UpdateResourceSyncStatus(int organizationId, ExgUpdateOrganizationADSyncDto input)
        {
            // Identical to SaveSyncMailboxDatabase apart from the ResourceSync flag. To add
            // another sync kind, follow this pattern with a new flag.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.UpdateOrganizationSyncStatus(Sync(organizationId, input, ExgConfTransaction.ResourceSync)));
        }
        /// <summary>
        /// UpdateADSyncStatus
        /// </summary>
        /// <param name="organizationId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPut, Route("organizations-settings/{organizationId:int:min(1)}/ad-sync")]
        public HttpResponseMessage UpdateADSyncStatus(int organizationId, ExgUpdateOrganizationADSyncDto input)
        {
            // The ADSync flag selects this sync kind. As with the other two, any Flag value sent
            // in the body is overwritten by Sync.
            return TryCatchRequestWithApplyContext(() => _exchangeTransaction.UpdateOrganizationSyncStatus(Sync(organizationId, input, ExgConfTransaction.ADSync)));
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The input with the route's values set on it.
        /// </summary>
        private static T Of<T>(T input, System.Action<T> set) where T : class, new()
        {
            // An empty or missing body binds to null, so a new instance is created through the
            // new() constraint. That way set always gets an object and the transaction never
            // receives a null DTO from this helper.
            input = input ?? new T();
            set(input);
            // The same instance that was bound, or the one just created, is returned after being
            // changed in place. No copy is made.
            return input;
        }

        /// <summary>
        /// The organization's sync change the route names.
        /// </summary>
        private ExgUpdateOrganizationADSyncDto Sync(int organizationId, ExgUpdateOrganizationADSyncDto input, string flag)
        {
            // OrganizationId from the route, the flag chosen by the calling action and the calling
            // API user all replace body values. For organization 7 on the ad-sync route, the DTO
            // leaves with OrganizationId 7 and Flag set to ExgConfTransaction.ADSync.
            return Of(input, d => { d.OrganizationId = organizationId; d.Flag = flag; d.ApiUserId = ApiUserId; });
        }

        #endregion
    }
}
