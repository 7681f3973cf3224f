/*
 * Web API actions under the office365 route prefix add, delete, verify and read Office 365 mail
 * domains. Each action looks up the domain's organization and checks the caller's rights over its
 * owner with HasRights before it calls the mail domain transaction. Delete, verify and the DNS
 * read share the MailDomain helper, which loads the domain record and then its organization. A
 * domain the caller may not touch is answered with the same 404 as one that does not exist. Answer
 * turns a StatusDto into 200 or 400.
 */
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Constants;
using System.Linq;
using AutoMapper;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using AutoMapper.QueryableExtensions;
using System.Data.SqlClient;
using System.Net;
using System.Transactions;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Represents a service that handles api requests for office365 exchange mail domains
    /// </summary>
    /// <remarks>Authorized access to user api only</remarks>
    [ValidateRights]
    [RoutePrefix("office365")]
    public class OfficeMailDomainsController : BaseController
    {
        /// <summary>
        /// Transactions come from the constructor; the actions below call the mail domain,
        /// organization and permission ones.
        /// </summary>
        private readonly IExchangeMailDomainTransaction _mailDomainTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IExgMailboxTransaction _exgmailboxTransaction;       
        private readonly IServersTransaction _serversTransaction;
        private readonly ICustomerSettingTransaction _customerSettingTransaction;
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;
     
        /// <summary>
        /// Data is injected into service later
        /// </summary>
        public OfficeMailDomainsController(IExchangeMailDomainTransaction mailDomainTransaction, IOrganizationTransaction organizationTransaction, 
            IUserPermissionsTransaction userPermTransaction, IUserTransaction userTransaction, 
            IExgMailboxTransaction exgmailboxTransaction, 
             IServersTransaction serversTransaction, ICustomerSettingTransaction customerSettingTransaction, IServerResourcesReportTransaction serverResourceTransaction)
        {
            _mailDomainTransaction = mailDomainTransaction;
            _userPermTransaction = userPermTransaction;
            _organizationTransaction = organizationTransaction;
            _exgmailboxTransaction = exgmailboxTransaction;
             
            _serversTransaction = serversTransaction;
            _customerSettingTransaction = customerSettingTransaction;
            _serverResourceTransaction = serverResourceTransaction;
        }

        /// <summary>
        /// Adds a new Office365MailDomian for an organization
        /// </summary>
        /// <param name="input">mailDomain</param>
        [ValidateModel]
        [Audit("OfficeMailDomains", "AddOffice365MailDomain", null, "input.MailDomain")] 
        [HttpPost, Route("mail-domains")]
        public HttpResponseMessage AddOffice365MailDomain(Office365MailDomainDto input)
        {
            // The organization is fetched first so its owner can be checked and its server role
            // and owner copied onto the input.
            var organization = _organizationTransaction.GetO365OrganizationDetails(input.OrganizationId);
            // A failed lookup and a failed rights check both give 404, so the response does not
            // show whether an organization with another owner exists.
            if (!organization.IsSuccess || !HasRights(organization.OwnerId))
                return Request.CreateResponse(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
            // Server role and owner come from the stored organization and overwrite any values the
            // client sent in the body.
            input.ServerRoleId = organization.ServerRoleId;
            input.OwnerId = organization.OwnerId;
            // The calling API user is recorded both as the acting user and as the one who added
            // the domain.
            input.ApiUserId = input.AddedBy = ApiUserId;
            var result = _mailDomainTransaction.AddOffice365MailDomain(input);
            // Success gives 201 Created with the result; any failure gives 400 with the same
            // result body.
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }

        /// <summary>
        /// Deletes an Office365 mailDomain
        /// </summary>
        /// <param name="exgMaildomainId">The exgMaildomainId.</param>
        [ValidateModel]
        [Audit("OfficeMailDomains", "DeleteOffice365MailDomain", "exgMaildomainId")]
        [HttpDelete, Route("mail-domains/{exgMaildomainId:int:min(0)}")]
        public HttpResponseMessage DeleteOffice365MailDomain(int exgMaildomainId)
        {
            // The existence and rights check runs before the delete, so a domain outside the
            // caller's rights is never passed on.
            if (MailDomain(exgMaildomainId) == null)
                return Request.CreateResponse(HttpStatusCode.NotFound, Messages.MailDomainNotOnServer);
            return Answer(_mailDomainTransaction.DeleteOffice365MailDomain(exgMaildomainId, ApiUserId));
        }

        /// <summary>
        /// Verifis a mail domain txt record update dns proof for tenant
        /// </summary>
        /// <param name="exgMaildomainId">The office mail domain id.</param>
        [Audit("OfficeMailDomains", "VerifyeOffice365MailDomain", "exgMaildomainId")]
        [ValidateModel]
        [HttpPut, Route("mail-domains/{exgMaildomainId:int:min(0)}")]
        public HttpResponseMessage VerifyOffice365MailDomain(int exgMaildomainId)
        {
            if (MailDomain(exgMaildomainId) == null)
                return Request.CreateResponse(HttpStatusCode.NotFound, Messages.MailDomainNotOnServer);
            // Only the domain id goes to verification; the caller's rights were settled by the
            // check above.
            return Answer(_mailDomainTransaction.VerifyOffice365MailDomain(exgMaildomainId));
        }

        /// <summary>
        /// Gets the dnsrecord from exchange online tenant
        /// </summary>
        /// <param name="exgMaildomainId">The office mail domain.</param>
        [HttpGet, Route("mail-domains/{exgMaildomainId:int:min(0)}/dnsrecord")]
        public HttpResponseMessage GetOffice365MailDomainDnsRecord(int exgMaildomainId)
        {
           // The record from MailDomain already carries the DNS record data, so it is returned as
           // is.
           var record = MailDomain(exgMaildomainId);
           return record == null
               ? Request.CreateResponse(HttpStatusCode.NotFound, Messages.MailDomainNotOnServer)
               : Request.CreateResponse(HttpStatusCode.OK, record);
        }

        private HttpResponseMessage Answer(StatusDto result)
        {
            // Shared by delete and verify: success maps to 200, anything else to 400, and the
            // StatusDto is always the body.
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }

        /// <summary>
        /// Whether the caller may act for this owner: itself, or the host or reseller above it.
        /// </summary>
        private bool HasRights(int ownerId)
        {
            // A zero ApiUserId is always refused. Owner 0 is allowed for any other caller. For
            // example, caller 5 and owner 5 pass at once; caller 5 and owner 9 fall through to
            // ValidateRights(ConditionalApiUserId, 9). Because of short-circuiting, the permission
            // lookup only runs in that last case.
            return ApiUserId != 0 && (ownerId == 0 || ownerId == ApiUserId || _userPermTransaction.ValidateRights(ConditionalApiUserId, ownerId));
        }

        /// <summary>
        /// The Office 365 mail domain with its DNS record, when the caller has rights over its organization; else null.
        /// </summary>
        private Office365MailDomainDto MailDomain(int mailDomainId)
        {
            var record = _mailDomainTransaction.GetMailDomainDnsRecord(mailDomainId);
            // With no record the organization lookup is skipped and the helper returns null.
            var organization = record == null ? null : _organizationTransaction.GetO365OrganizationDetails(record.OrganizationId);
            // Null is returned when the record or organization is missing, the lookup failed, or
            // the caller lacks rights.
            return organization != null && organization.IsSuccess && HasRights(organization.OwnerId) ? record : null;
        }
    }
}
