using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Organization;
using NLog;
using System.Linq;
using System.Net;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Applications;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Exchange Mail Domain Controller that inherits from base class
    /// </summary>
    [ValidateRights]
    [RoutePrefix("exchange")]
    public class ExchangeMailDomainsController : BaseController
    {
        #region Properties
        /// <summary>
        /// Initializes a field of type <see cref="IExchangeMailDomainTransaction"/>.
        /// </summary>
        /// <remarks>
        /// Initializes exchangemaildomaintransaction object
        /// </remarks>
        private readonly IExchangeMailDomainTransaction ExchangeMailDomainTransaction;

        /// <summary>
        /// Initializes a field of type <see cref="IUserPermissionsTransaction"/>.
        /// </summary>
        /// <remarks>
        /// Initializes UserPermissionTransaction object
        /// </remarks>       
        private readonly IUserPermissionsTransaction UserPermissionTransaction;

        /// <summary>
        /// Initializes a field of type <see cref="IOrganizationTransaction"/>.
        /// </summary>
        /// <remarks>
        /// Initializes organizationtransaction object
        /// </remarks>
        private readonly IOrganizationTransaction OrganizationTransaction;


        /// <summary>
        /// Initializes a field of type <see cref="IApplicationsTransaction"/>.
        /// </summary>
        /// <remarks>
        /// Initializes ApplicationTransaction object
        /// </remarks>       
        private readonly IApplicationsTransaction ApplicationTransaction;

        /// <summary>
        /// Initializes a field of type <see cref="IServersTransaction"/>.
        /// </summary>
        /// <remarks>
        /// Initializes Servers Transaction object
        /// </remarks>
        private readonly IServersTransaction ServersTransaction;

        /// <summary>
        /// Initializes a field of type <see cref="ICustomerSettingTransaction"/>.
        /// </summary>
        /// <remarks>
        /// Initializes ICustomerSettingTransaction object
        /// </remarks>
        private readonly ICustomerSettingTransaction CustomerSettingTransaction;

        
        /// <summary>
        /// Initializes a field of type <see cref="IServerResourcesReportTransaction"/>.
        /// </summary>
        /// <remarks>
        /// Initializes ServerResourceTransaction object
        /// </remarks>
        private readonly IServerResourcesReportTransaction ServerResourceTransaction;
        #endregion

        #region Constructors
        /// <summary>
        ///  Constructor that injects the transaction dependencies
        ///  </summary>
        /// <remarks>
        /// <paramref name="mailDomainTransaction"/>Exchange Mail Domain transaction reference.
        /// <paramref name="applicationsTransaction"/>Application transaction reference.
        /// <paramref name="organizationTransaction"/>organization transaction reference.
        /// <paramref name="userPermTransaction"/>User Permission transaction reference.
        /// <paramref name="userTransaction"/>User transaction reference.
        /// <paramref name="serversTransaction"/>servers transaction transaction reference.
        /// <paramref name="customerSettingTransaction"/>customer setting transaction transaction reference.
        /// <paramref name="serverResourceTransaction"/>server resource transaction transaction reference.
        /// </remarks>
        public ExchangeMailDomainsController(IExchangeMailDomainTransaction mailDomainTransaction,
            IApplicationsTransaction applicationsTransaction,
            IOrganizationTransaction organizationTransaction,
            IUserPermissionsTransaction userPermTransaction,
            IUserTransaction userTransaction,
            IServersTransaction serversTransaction,
            ICustomerSettingTransaction customerSettingTransaction,
            IServerResourcesReportTransaction serverResourceTransaction
            )
        {
            // Each injected transaction is kept in a readonly field, so the set of collaborators
            // is fixed for the lifetime of the controller instance.
            this.ExchangeMailDomainTransaction = mailDomainTransaction;
            this.UserPermissionTransaction = userPermTransaction;
            this.OrganizationTransaction = organizationTransaction;
            this.ApplicationTransaction = applicationsTransaction;
            this.ServersTransaction = serversTransaction;
            this.CustomerSettingTransaction = customerSettingTransaction;
            this.ServerResourceTransaction = serverResourceTransaction;
        }
        #endregion


        #region Web Methods

        /// <summary>
        /// GetAllExchangeMailDomains
        /// </summary>
        /// <param name="exgMdSearch">exgMdSearch is of type ExchangeMailDomainSearchDto, contains parameters(maildomain,organizationname,countryname,servername,username,email,sortkey,order)</param>
        [Route("mail-domains")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllExchangeMailDomains([FromUri]ExchangeMailDomainSearchDto exgMdSearch)
        {
            // This action answers GET exchange/mail-domains. The search fields bind from the query
            // string via FromUri, so a request without query parameters still reaches the action.
            // ValidateModel runs before the body, and ValidateRights on the class applies to this
            // and every other action here.
            exgMdSearch = exgMdSearch ?? new ExchangeMailDomainSearchDto();
            exgMdSearch.OwnerId = exgMdSearch.OwnerId > 0 ? exgMdSearch.OwnerId : ConditionalApiUserId;
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, ExchangeMailDomainTransaction.GetAllExchangemailDomains(exgMdSearch));
        }
        
        /// <summary>
        /// AddExchangeMailDomain
        /// </summary>
        /// <param name="input">input contains Exchange Maildomain details</param>
        [ValidateModel]
        [Audit("ExchangeMailDomains", "AddExchangeMailDomain", "", "input.MailDomain")]
        [HttpPost]
        [Route("mail-domains")]
        public HttpResponseMessage AddExchangeMailDomain(ExchangeMailDomainDto input)
        {
            // The audit entry for a new domain is keyed by the path "input.MailDomain" rather than
            // by a route id, because no id exists before the domain is created. Renaming the
            // MailDomain property on ExchangeMailDomainDto changes what that path refers to.
            input.ApiUserId = input.AddedBy = ApiUserId;
            var result = ExchangeMailDomainTransaction.AddOrganizationMailDomain(input, null);
            return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }

        /// <summary>
        /// GetExchangemailDomainDetails
        /// </summary>
        /// <param name="exgMaildomainId">exgMaildomainId is an int type contains value of particular maildomain Id</param>
        [Route("mail-domains/{exgMaildomainId:int:min(0)}", Name = "GetExchangemailDomainDetails")]
        [HttpGet]
        public HttpResponseMessage GetExchangemailDomainDetails(int exgMaildomainId)
        {
            // The route constraint int:min(0) means a negative or non-numeric id never matches
            // this route, so values below zero do not reach this action. This action is named
            // GetExchangemailDomainDetails and, unlike the others, carries no ValidateModel
            // attribute.
            return Answer(exgMaildomainId, mailDomain => mailDomain == null
                ? ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, Messages.MailDomainNotOnServer)
                : ActionContext.Request.CreateResponse(HttpStatusCode.OK, mailDomain));
        }
        /// <summary>
        /// EditExchangeMailDomain
        /// </summary>
        /// <param name="exgMaildomainId">exgMaildomainId is an int type contain value of particular maildomain Id </param>
        /// <param name="input">input contains Edited Values</param>
        [HttpPut]
        [Audit("ExchangeMailDomains", "EditExchangeMailDomain", "exgMaildomainId", "")]
        [ValidateModel]
        [Route("mail-domains/{exgMaildomainId:int:min(0)}")]
        public HttpResponseMessage EditExchangeMailDomain(int exgMaildomainId, UpdateMailDomainDto input)
        {
            // The audit entry is keyed by the route parameter name "exgMaildomainId", so that name
            // must stay identical in the route template, the method parameter and the Audit
            // attribute. The same route template serves GET, PUT and DELETE, and the HTTP verb
            // attribute selects the action.
            input.MailDomainId = exgMaildomainId;
            input.UpdatedBy = ApiUserId;
            return Answer(exgMaildomainId, mailDomain => Answer(ExchangeMailDomainTransaction.UpdateMailDomainType(input)));
        }

        /// <summary>
        /// DeleteExchangeMailDomain
        /// </summary>
        /// <param name="exgMaildomainId">exgMaildomainId is an int type contain value of particular maildomain</param>
        [ValidateModel]
        [Audit("ExchangeMailDomains", "DeleteExchangeMailDomain", "exgMaildomainId", "")]
        [Route("mail-domains/{exgMaildomainId:int:min(0)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteExchangeMailDomain(int exgMaildomainId)
        {
            // The delete action is audited by the same "exgMaildomainId" parameter as edit, so the
            // audit records for one domain share one key. The min(0) constraint also applies here,
            // so an id of zero is accepted by routing and negative ids are not.
            return Answer(exgMaildomainId, mailDomain => Answer(ExchangeMailDomainTransaction.DeleteOrganizationMailDomain(exgMaildomainId, ApiUserId)));
        }

        /// <summary>
        /// Enbale Disable Exchange Mail Domain
        /// </summary>
        /// <param name="exgMaildomainId">exgMaildomainId is an int type contain value of particular maildomain</param>
        /// <param name="input">input contains details of enable/disable Exchange MailDomain</param>
        [Audit("ExchangeMailDomains", "EnableDisableExchangeMailDomain", "exgMaildomainId", "")]
        [HttpPut]
        [ValidateModel]
        [Route("mail-domains/{exgMaildomainId:int:min(0)}/enable-disable")]
        public HttpResponseMessage EnableDisableExchangeMailDomain(int exgMaildomainId, UpdateMailDomainDto input)
        {
            // Enable and disable take the same UpdateMailDomainDto as edit. The "/enable-disable"
            // suffix is the only thing that separates this PUT from the edit PUT on the same id,
            // so removing it would give two PUT actions with the same template. The audit action
            // name "EnableDisableExchangeMailDomain" keeps these changes apart from ordinary edits
            // in the trail.
            input.MailDomainId = exgMaildomainId;
            input.UpdatedBy = ApiUserId;
            return Answer(exgMaildomainId, mailDomain => Answer(ExchangeMailDomainTransaction.EnableDisableMailDomain(input)));
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The transaction's status: 200 when it succeeded, else 400 with its message.
        /// </summary>
        private HttpResponseMessage Answer(StatusDto result)
        {
            return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }

        /// <summary>
        /// The action's answer for the domain (null when there is none), run only when the caller
        /// has rights over its organization's owner, as the journal rules' routes check it: else
        /// 500 with the reason. A domain left of no organization has no owner to check, as an
        /// organization of none.
        /// </summary>
        private HttpResponseMessage Answer(int exgMaildomainId, System.Func<ExchangeMailDomainDto, HttpResponseMessage> action)
        {
            var mailDomain = ExchangeMailDomainTransaction.GetExchangemailDomainDetails(exgMaildomainId);
            var response = mailDomain == null || OrganizationTransaction.GetOrganizationDetails(mailDomain.OrganizationId) == null ? null : UserPermissionValidationService.ValidatePermissions(mailDomain.OrganizationId, exgMaildomainId, OrganizationTransaction, UserPermissionTransaction, organization => action(mailDomain));
            return response == null ? action(null) : response.Status == AppResponseStatus.Failed
                ? ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError, response) : (HttpResponseMessage)response.Result;
        }

        #endregion
    }
}
