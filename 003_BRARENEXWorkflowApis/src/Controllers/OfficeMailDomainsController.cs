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
using System.Transactions;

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
        /// These dependencies are set once in the constructor and, being readonly, are never
        /// reassigned, so every action shares the same instances.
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
            // Each dependency is supplied through the constructor and stored as-is for use by the
            // actions.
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
            return null;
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
            // The int:min(0) route constraint means this action is only reached with a
            // non-negative integer id. A negative or non-numeric segment matches no route, so it
            // never gets here.
            return null;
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
            // This shares the mail-domains/{exgMaildomainId} template with the delete action, and
            // only the HTTP verb (PUT here, DELETE there) tells them apart. Changing either verb
            // would make the two routes collide. The id is guaranteed to be zero or more by the
            // route constraint.
            return null;
        }

        /// <summary>
        /// Gets the dnsrecord from exchange online tenant
        /// </summary>
        /// <param name="exgMaildomainId">The office mail domain.</param>
        [HttpGet, Route("mail-domains/{exgMaildomainId:int:min(0)}/dnsrecord")]
        public HttpResponseMessage GetOffice365MailDomainDnsRecord(int exgMaildomainId)
        {
           // Unlike the add, delete and verify actions, this read-only action carries no Audit or
           // ValidateModel attribute. It still passes the class-level rights check, and the route
           // constraint ensures the id is zero or more.
           return null;
        }
    }
}
