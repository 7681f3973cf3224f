/*
 * Serves the HTTP API for mail domains and for the mailboxes, mailbox email aliases and
 * distribution lists under them, plus two routes that start from a server instead of a domain.
 * Most actions follow one order: load the stored mail domain, answer 404 when it is missing, check
 * the caller against the domain's owner through HasRights, load the server role named by the
 * domain's ServerRoleId, then hand the work to the mail-domain transaction. Identifiers taken from
 * the route are written over the matching fields of the request body before the transaction sees
 * them, and the caller's ApiUserId is stamped on inputs that carry one. A result's IsSuccess flag
 * picks 201 or 200 against 400, and the result object is the body either way.
 */
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.MailDomain;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;


namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Controller API for MailDomains
    /// </summary>
    [RoutePrefix("mail-domains")]
    [ValidateRights]
    public class MailDomainsController : BaseController
    {
        /// <summary>
        /// Read only by HasRights, to ask whether the caller has rights over another user's mail
        /// domains.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        /// <summary>
        /// Every action reads or changes mail data through this transaction, and most of them load
        /// the parent domain through it before doing anything else.
        /// </summary>
        private readonly IMailDomainTransaction _mailDomainTransaction;
        /// <summary>
        /// Supplies the server role details that go to the mail-domain transaction as the mailRole
        /// argument, and the role list that MailRoleOf searches.
        /// </summary>
        private readonly IServersTransaction _serversTransaction;
        private readonly IWebsitesTransaction _websitesTransaction;
        private readonly IDnsTransaction _dnsTransaction;
        private readonly ICustomerSettingTransaction _customerSettingTransaction;
        private readonly IApplicationsTransaction _applicationsTransaction;

        /// <summary>
        /// The dependencies come in through constructor injection and are stored in readonly fields
        /// that are set only here.
        /// </summary>
        public MailDomainsController(IMailDomainTransaction mailDomainTransaction, IUserPermissionsTransaction userPermTransaction, IServersTransaction serversTransaction, IApplicationsTransaction applicationsTransaction, IWebsitesTransaction websitesTransaction, IDnsTransaction dnsTransaction, ICustomerSettingTransaction customerSettingTransaction, ICResourceTransaction cresTransaction, IProviderTransaction providerTransaction)
        {
            _userPermissionsTransaction = userPermTransaction;
            _mailDomainTransaction = mailDomainTransaction;
            _serversTransaction = serversTransaction;
            _websitesTransaction = websitesTransaction;
            _dnsTransaction = dnsTransaction;
            _customerSettingTransaction = customerSettingTransaction;
            _applicationsTransaction = applicationsTransaction;
        }

        /// <summary>
        /// get all MailDomains
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("")]
        [ValidateModel]
        public HttpResponseMessage ListAllMailDomains([FromUri] MailDomainSearchDto searchDto)
        {
            // A positive UserId chooses whose domains are listed; otherwise the caller's
            // ConditionalApiUserId is used. For example, UserId 12 lists user 12's domains only if
            // HasRights passes for owner 12, while UserId 0 lists the caller's own.
            searchDto.OwnerId = searchDto.UserId > 0 ? searchDto.UserId : ConditionalApiUserId;
            if (!HasRights(searchDto.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // The transaction's result goes back unchanged with 200, so any paging or filtering in
            // searchDto is applied there.
            return Request.CreateResponse(HttpStatusCode.OK, _mailDomainTransaction.ListAllMailDomains(searchDto));
        }

        /// <summary>
        /// Add Mail-Domain
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("")]
        [Audit("MailDomains", "AddMailDomain", "", "input.DisplayName")]
        [ValidateModel]
        public HttpResponseMessage AddMailDomain(MailDomainDto input)
        {
            // The Audit attribute records this call under the name read from input.DisplayName.
            // Renaming that property means updating the attribute string too, because the path is
            // given as text.
            // The mail domain goes on the mail role's server; its mail records go into its zone
            // on the DNS role's server when one is named and AddDns is set.
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            // The rights check runs after the owner defaults to the caller, so a request with no
            // owner (0 or less) is checked against, and created for, the caller.
            if (!HasRights(input.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // Set after the rights check and always from the authenticated caller, so a value sent
            // in the body is overwritten.
            input.ApiUserId = ApiUserId;
            var mailRole = _serversTransaction.GetServerRoleDetails(input.ServerRoleId);
            // A DnsServerRoleId of 0 or less yields a null dnsRole, and no DNS role details are
            // loaded.
            var dnsRole = input.DnsServerRoleId > 0 ? _serversTransaction.GetServerRoleDetails(input.DnsServerRoleId) : null;
            var mailDomain = _mailDomainTransaction.AddMailDomain(input, mailRole, dnsRole);
            // 201 on success and 400 otherwise; the transaction's result object is the body in
            // both cases.
            return Request.CreateResponse(mailDomain.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, mailDomain);
        }

        /// <summary>
        /// Get MailDomain Detail by Mail-Domain Id
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{mailDomainId:int:min(1)}")]
        public HttpResponseMessage GetMailDomainDetail(int mailDomainId)
        {
            // An unknown id gives 404 before any rights check, and an existing domain whose owner
            // the caller lacks rights over gives 401.
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            return Request.CreateResponse(HttpStatusCode.OK, mailDomain);
        }

        /// <summary>
        /// Delete Mail-Domain
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{mailDomainId:int:min(1)}")]
        [Audit("MailDomain", "DeleteMailDomain", "mailDomainId", "")]
        public HttpResponseMessage DeleteMailDomain(int mailDomainId)
        {
   
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // The mail role comes from the stored domain's ServerRoleId, not from the request, so
            // deletion runs against the server the domain lives on.
            var mailRole = _serversTransaction.GetServerRoleDetails(mailDomain.ServerRoleId);
            var status = _mailDomainTransaction.DeleteMailDomain(mailDomain, mailRole);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }
        /// <summary>
        /// Imports the mail domain.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        [HttpPost]
        [Route("import")]
        [Audit("MailDomain", "ImportMailDomain", "", "input.MailDomainName")]
        [ValidateModel]
        public HttpResponseMessage ImportMailDomain(ImportMailDomainDto input)
        {
            
            // Same owner defaulting as AddMailDomain: an owner of 0 or less becomes the caller
            // before the rights check.
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            input.ApiUserId = ApiUserId;
            // The server's first role that has mail settings. Without such a role the import stops
            // with 404 before the transaction is called.
            var mailRole = MailRoleOf(input.ServerId);
            if (mailRole == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            // The role's Guid, ResourceCount and Capacity are passed as separate arguments, and
            // the whole role is passed as well.
            var imported = _mailDomainTransaction.ImportMailDomain(input, mailRole.Guid, mailRole.ResourceCount, mailRole.Capacity, mailRole);
            return Request.CreateResponse(imported.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, imported);
        }
        /// <summary>
        /// Get list of mail domain associated with a account
        /// </summary>
        /// <param name="serverId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("~/mail-server/{serverId:int:min(1)}/mail-domains", Name = "SystemMailDomainsList")]
        public HttpResponseMessage SystemMailDomainsList(int serverId)
        {
            // The leading "~/" overrides the class RoutePrefix, so this answers under
            // mail-server/{serverId}/mail-domains and not under mail-domains. The route Name lets
            // links be generated to it.
            // The mail domains the server's mail role holds that the panel does not hold yet.
            var mailRole = MailRoleOf(serverId);
            // A server with no role holding mail settings answers 404.
            if (mailRole == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            // MailRoleOf returns only roles whose MailRoleSettings is non-null, so reading
            // SelectedMailServerType here cannot hit a null settings object.
            return Request.CreateResponse(HttpStatusCode.OK, _mailDomainTransaction.ListSystemMailDomains(serverId, mailRole.MailRoleSettings.SelectedMailServerType, mailRole));
        }

        //transfer mailDomain

        /// <summary>
        /// Transfer Mail-Domain to anther server
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{mailDomainId:int:min(1)}/transfer")]
        [Audit("MailDomain", "TransferMailDomain", "mailDomainId", "")]
        [ValidateModel]
        public HttpResponseMessage TransferMailDomain(int mailDomainId, TransferMailDomainDto input)
        {
            // Same lookup order as the other domain actions: 404 for an unknown id, then the owner
            // check.
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // The caller needs rights over both the current owner and the new one. For example, a
            // caller with rights over user 4 but not user 9 cannot move user 4's domain to user 9.
            if (!HasRights(input.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // The domain is passed as loaded, and the new owner id comes from the request body.
            return Request.CreateResponse(HttpStatusCode.OK, _mailDomainTransaction.TransferMailDomain(input.OwnerId, mailDomain));
        }
        #region MailBoxes
        #region mailbox

        /// <summary>
        /// Get List of all Mailbox
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// <param name="searchDto"></param>
        /// <returns></returns>
        [HttpGet]
        [ValidateModel]
        [Route("{mailDomainId:int:min(1)}/mailboxes")]
        public HttpResponseMessage ListAllMailBoxes(int mailDomainId, [FromUri] MailBoxSearchDto searchDto)
        {
            // The domain is checked first, so mailboxes are listed only for a domain that exists
            // and whose owner the caller has rights over.
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // An absent query string yields a null searchDto; a fresh one is put in its place so
            // the next line has an object to write to.
            searchDto = searchDto ?? new MailBoxSearchDto();
            // The route's domain id overwrites any MailDomainId in the query, so a search cannot
            // reach mailboxes of another domain.
            searchDto.MailDomainId = mailDomainId;
            return Request.CreateResponse(HttpStatusCode.OK, _mailDomainTransaction.ListAllMailBoxes(searchDto));
        }

        /// <summary>
        /// Add Mailbox
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Audit("MailBoxes", "AddMailBox", "", "input.DisplayName")]
        [ValidateModel]
        [Route("{mailDomainId:int:min(1)}/mailboxes")]
        public HttpResponseMessage AddMailBox(int mailDomainId, MailBoxDto input)
        {
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // The role is loaded from the stored domain, and the domain's ProviderName is passed
            // along so the transaction can act on the matching provider.
            var mailRole = _serversTransaction.GetServerRoleDetails(mailDomain.ServerRoleId);
            // The route id overwrites the body's MailDomainId, so the mailbox is created under the
            // domain that passed the rights check.
            input.MailDomainId = mailDomainId;
            input.ApiUserId = ApiUserId;
            var mailBox = _mailDomainTransaction.AddMailBox(mailDomain.ProviderName, input, mailDomain, mailRole);
            return Request.CreateResponse(mailBox.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, mailBox);
        }

        /// <summary>
        /// Get Mailbox with MailDomainId and Mailbox Id
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// <param name="mailBoxId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{mailDomainId:int:min(1)}/mailboxes/{mailBoxId:int:min(1)}")]
        public HttpResponseMessage GetMailBoxDetail(int mailDomainId, int mailBoxId)
        {
            // The rights check is made against this domain's owner, and the mailbox is then
            // checked to belong to this same domain.
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            var mailBox = _mailDomainTransaction.GetMailBoxDetails(mailBoxId);
            // A mailbox that exists under another domain also answers 404. For example, mailbox 7
            // of domain 3 requested under domain 4 is refused, because the rights check was made
            // for domain 4's owner and not domain 3's.
            if (mailBox == null || mailBox.MailDomainId != mailDomainId)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            return Request.CreateResponse(HttpStatusCode.OK, mailBox);
        }

        /// <summary>
        /// Update Mailbox
        /// </summary>
        /// <param name="mailBoxId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPut]
        [Audit("MailBox", "UpdateMailBox", "input.MailBoxId", "")]
        [Route("{mailDomainId:int:min(1)}/mailboxes/{mailBoxId:int:min(1)}")]
        [ValidateModel]
        public HttpResponseMessage UpdateMailBox(int mailDomainId, int mailBoxId, UpdateMailBoxDto input)
        {
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // The same ownership check as GetMailBoxDetail: the mailbox must belong to the domain
            // in the route.
            var mailBox = _mailDomainTransaction.GetMailBoxDetails(mailBoxId);
            if (mailBox == null || mailBox.MailDomainId != mailDomainId)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            var mailRole = _serversTransaction.GetServerRoleDetails(mailDomain.ServerRoleId);
            // Route values overwrite the body's MailBoxId, and the caller's id overwrites its
            // ApiUserId, before the update is sent.
            input.MailBoxId = mailBoxId;
            input.ApiUserId = ApiUserId;
            var updated = _mailDomainTransaction.UpdateMailBox(mailDomain.ProviderName, input, mailRole);
            return Request.CreateResponse(updated.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, updated);
        }

        /// <summary>
        /// Delete Mailbox
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// <param name="mailBoxId"></param>
        /// <returns></returns>
        [HttpDelete]
        [Audit("MailBox", "DeleteMailBox", "mailBoxId", "")]
        [Route("{mailDomainId:int:min(1)}/mailboxes/{mailBoxId:int:min(1)}")]
        public HttpResponseMessage DeleteMailBox(int mailDomainId, int mailBoxId)
        {
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // The loaded mailbox supplies the name that is deleted, and its MailDomainId must
            // match the domain in the route.
            var mailBox = _mailDomainTransaction.GetMailBoxDetails(mailBoxId);
            if (mailBox == null || mailBox.MailDomainId != mailDomainId)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            var mailRole = _serversTransaction.GetServerRoleDetails(mailDomain.ServerRoleId);
            // Names, server and provider are all taken from the stored domain and mailbox records,
            // and only the caller's id comes from the request.
            var status = _mailDomainTransaction.DeleteMailBox(ApiUserId, mailBoxId, mailDomain.ServerId, mailBox.MailBoxName, mailDomain.MailDomainName, mailDomain.ProviderName, mailRole);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }
        #endregion

        #region mailbox email aliases

        /// <summary>
        /// Get List of all Mailbox email-aliases
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// <param name="mailBoxId"></param>
        /// <param name="searchDto"></param>
        /// <returns></returns>
        [HttpGet]
        [ValidateModel]
        [Route("{mailDomainId:int:min(1)}/mailboxes/{mailBoxId:int:min(1)}/email-aliases")]
        public HttpResponseMessage ListAllEmailAddresses(int mailDomainId, int mailBoxId, [FromUri] MailboxAliasSearchDto searchDto)
        {
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // The mailbox must belong to the route's domain before its aliases are read from the
            // server through the domain's provider.
            var mailBox = _mailDomainTransaction.GetMailBoxDetails(mailBoxId);
            if (mailBox == null || mailBox.MailDomainId != mailDomainId)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            var mailRole = _serversTransaction.GetServerRoleDetails(mailDomain.ServerRoleId);
            // The loaded mailbox object is passed whole, and the aliases are read using the
            // domain's provider and mail role.
            return Request.CreateResponse(HttpStatusCode.OK, _mailDomainTransaction.ListMailboxEmailAddress(mailDomain.ProviderName, mailBox, mailRole));
        }

        /// <summary>
        /// Add Mailbox Email Address
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// /// <param name="mailBoxId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Audit("MailBoxes", "AddMailBox", "", "input.DisplayName")]
        [ValidateModel]
        [Route("{mailDomainId:int:min(1)}/mailboxes/{mailBoxId:int:min(1)}/email-aliases")]
        public HttpResponseMessage AddEmailAddress(int mailDomainId, int mailBoxId, MailboxAliasDto input)
        {
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // The alias is attached to a mailbox that was first checked to belong to the route's
            // domain.
            var mailBox = _mailDomainTransaction.GetMailBoxDetails(mailBoxId);
            if (mailBox == null || mailBox.MailDomainId != mailDomainId)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            var mailRole = _serversTransaction.GetServerRoleDetails(mailDomain.ServerRoleId);
            // The loaded mailbox object carries the new address to the transaction; only
            // EmailAddress is taken from the body.
            mailBox.EmailAddress = input.EmailAddress;
            var status = _mailDomainTransaction.AddMailboxEmailAddress(mailDomain.ProviderName, mailBox, mailRole);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, status);
        }

        /// <summary>
        /// Delete Mailbox Email Address
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// <param name="mailBoxId"></param>
        /// <param name="emailAddress"></param>
        /// <returns></returns>
        [HttpDelete]
        [Audit("MailBox", "DeleteMailBox", "mailBoxId", "")]
        [Route("{mailDomainId:int:min(1)}/mailboxes/{mailBoxId:int:min(1)}/email-aliases/{emailAddress}")]
        public HttpResponseMessage DeleteEmailAddress(int mailDomainId, int mailBoxId, string emailAddress)
        {
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            var mailBox = _mailDomainTransaction.GetMailBoxDetails(mailBoxId);
            if (mailBox == null || mailBox.MailDomainId != mailDomainId)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            var mailRole = _serversTransaction.GetServerRoleDetails(mailDomain.ServerRoleId);
            // The address to remove comes from the route segment and is set on the loaded mailbox,
            // which then carries it to the transaction.
            mailBox.EmailAddress = emailAddress;
            var status = _mailDomainTransaction.DeleteMailboxEmailAddress(mailDomain.ProviderName, mailBox, mailRole);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }
        #endregion
        #endregion

        #region DistributionList

        /// <summary>
        /// Get List of all Distribution Lists for Mail-Domain
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// <returns></returns>
        [HttpGet]
        [ValidateModel]
        [Route("{mailDomainId:int:min(1)}/distribution-lists")]
        public HttpResponseMessage ListAllDistributionList(int mailDomainId)
        {
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // Distribution lists are not read from stored records here; they are listed from the
            // server through the domain's ServerId, name, provider and mail role.
            var mailRole = _serversTransaction.GetServerRoleDetails(mailDomain.ServerRoleId);
            var lists = _mailDomainTransaction.ListAllDistributionList(mailDomain.ServerId, mailDomain.MailDomainName, mailDomain.ProviderName, mailRole);
            // Set after the transaction returns, so the result always names the domain from the
            // route.
            lists.MailDomainId = mailDomainId;
            return Request.CreateResponse(HttpStatusCode.OK, lists);
        }

        /// <summary>
        /// Add Distribution List
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("{mailDomainId:int:min(1)}/distribution-lists")]
        [Audit("DistributionList", "AddDistributionList", "", "input.DisplayName")]
        [ValidateModel]
        public HttpResponseMessage AddDistributionList(int mailDomainId, DistributionListDto input)
        {
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // The mail role for the list comes from the stored domain's ServerRoleId.
            var mailRole = _serversTransaction.GetServerRoleDetails(mailDomain.ServerRoleId);
            // The domain id and name come from the stored domain, and the caller's id is stamped,
            // overwriting whatever the body held for these three fields.
            input.MailDomainId = mailDomainId;
            input.MailDomainName = mailDomain.MailDomainName;
            input.ApiUserId = ApiUserId;
            var list = _mailDomainTransaction.AddDistributionList(mailDomain.ServerId, mailDomain.ProviderName, mailDomain.ProviderName, input, mailRole);
            return Request.CreateResponse(list.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, list);
        }

        /// <summary>
        /// Get Distribution List data
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// <param name="listName"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{mailDomainId:int:min(1)}/distribution-lists/{listName}")]
        public HttpResponseMessage GetDistributionListDetail(int mailDomainId, string listName)
        {
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // The list is looked up by the name in the route, within the stored domain's name on
            // its server.
            var mailRole = _serversTransaction.GetServerRoleDetails(mailDomain.ServerRoleId);
            return Request.CreateResponse(HttpStatusCode.OK, _mailDomainTransaction.GetDistributionListDetails(mailDomain.ServerId, mailDomain.MailDomainName, listName, mailDomain.ProviderName, mailRole));
        }

        /// <summary>
        /// Update Distribution List
        /// </summary>
        /// <param name="listName"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [HttpPut]
        [Audit("DistributionList", "UpdateDistributionList", "listName", "")]
        [Route("{mailDomainId:int:min(1)}/distribution-lists/{listName}")]
        [ValidateModel]
        public HttpResponseMessage UpdateDistributionList(int mailDomainId, string listName, DistributionListDto input)
        {  
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            var mailRole = _serversTransaction.GetServerRoleDetails(mailDomain.ServerRoleId);
            // The domain name and list name come from the stored domain and the route and
            // overwrite the body's values, so the update targets the list named in the URL.
            input.MailDomainName = mailDomain.MailDomainName;
            input.DistributionListName = listName;
            var status = _mailDomainTransaction.UpdateDistributionList(mailDomain.ServerId, mailDomain.ProviderName, input, mailRole);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }

        /// <summary>
        /// Delete Distribution List
        /// </summary>
        /// <param name="mailDomainId"></param>
        /// <param name="listName"></param>
        /// <returns></returns>
        [HttpDelete]
        [Audit("DistributionList", "DeleteDistributionList", "mailDomainId", "")]
        [Route("{mailDomainId:int:min(1)}/distribution-lists/{listName}")]
        public HttpResponseMessage DeleteDistributionList(int mailDomainId, string listName)
        {
            var mailDomain = _mailDomainTransaction.GetMailDomainDetails(mailDomainId);
            if (mailDomain == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Not found");
            if (!HasRights(mailDomain.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            // The list is removed by the route's list name, within the stored domain's name on its
            // server.
            var mailRole = _serversTransaction.GetServerRoleDetails(mailDomain.ServerRoleId);
            var status = _mailDomainTransaction.DeleteDistributionList(mailDomain.ServerId, mailDomain.MailDomainName, listName, mailDomain.ProviderName, mailRole);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }
        #endregion

        /// <summary>
        /// Get the Mail Server info.
        /// </summary>
        /// <param name="serverId">The server id.</param>
        /// <param name="inputDto">The input dto.</param>
        /// <returns></returns>
        [Route("~/servers/{serverId:int:min(1)}/mail/info", Name = "GetMailServerInfo")]
        public HttpResponseMessage GetMailServerInfo(int serverId, [FromUri] InputMailServerSettingsDto inputDto)
        {
            // With no HTTP verb attribute, ASP.NET Web API maps this action to GET because its
            // name starts with "Get". A missing query string gives a null DTO, so an empty one is
            // created before the route's serverId is written into it.
            inputDto = inputDto ?? new InputMailServerSettingsDto();
            inputDto.ServerId = serverId;
            return Request.CreateResponse(HttpStatusCode.OK, _mailDomainTransaction.GetMailServerInfo(inputDto));
        }

        /// <summary>
        /// The server's mail role, or null.
        /// </summary>
        private ServerRoleDto MailRoleOf(int serverId)
        {
            // A null ServerRoles list is treated as empty, which makes the result null. When
            // several roles have mail settings, the first one in the returned order is used.
            return (_serversTransaction.GetAllServerRoles(serverId, 0, true).ServerRoles ?? new List<ServerRoleDto>())
                .FirstOrDefault(r => r.MailRoleSettings != null);
        }

        /// <summary>
        /// Whether the caller may work on the owner's mail domains: its own, or those of a user it
        /// has rights over (the host, or the user's reseller).
        /// </summary>
        private bool HasRights(int ownerId)
        {
            // A caller id of 0 always fails. When the owner equals the caller, the check passes
            // without asking the permissions transaction; otherwise ValidateRights decides for
            // ConditionalApiUserId. For example, with ApiUserId 5, owner 5 passes at once, while
            // owner 9 depends on ValidateRights(ConditionalApiUserId, 9).
            return ApiUserId != 0 && (ownerId == 0 || ownerId == ApiUserId || _userPermissionsTransaction.ValidateRights(ConditionalApiUserId, ownerId));
        }
    }
}
