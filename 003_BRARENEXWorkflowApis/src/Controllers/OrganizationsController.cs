using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every action here gets the ValidateRights filter from the class. An action added to this
    /// controller inherits it without declaring it.
    /// </summary>
    [RoutePrefix("organizations")]
    [ValidateRights]
    public class OrganizationsController : BaseController
    {
        #region Properties
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IExchangeMailDomainTransaction _exchangeMailDomainTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly ICustomerSettingTransaction _customerSettingTransaction;
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;
        private readonly ISharePointSiteTransaction _spSiteTransaction;
        private readonly ISkypeSipDomainTransaction _skypeSipDomainTransaction;
        private readonly IExchangeServicesTransaction _exchangeServicesTransaction;
        #endregion

        #region Constructores
        /// <summary>
        /// All dependencies arrive through the constructor, so the container must be able to
        /// resolve each of these nine interfaces before any request can reach this controller.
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
            return null;
        }

        /// <summary>
        /// The int constraint keeps numeric ids apart from the literal segments such as "import",
        /// "exchange" and "skype". This route and those never compete for the same URL. min(0) lets
        /// id 0 through routing.
        /// </summary>
        [Route("{organizationId:int:min(0)}", Name = "GetOrganizationDetails")]
        [HttpGet]
        public HttpResponseMessage GetOrganizationDetails(int organizationId)
        {
            return null;
        }

        [Route("import")]
        [ValidateModel]
        [HttpPost]
        [Audit("Organizations", "ImportOrganization", "", "input.SystemName")]
        public HttpResponseMessage ImportOrganization(ImportOrganizationDto input)
        {
            return null;
        }

        [Route("exchange")]
        [HttpPost]
        [ValidateModel]
        [Audit("Organizations", "AddExchangeOrganization", "", "input.SystemName")]
        public HttpResponseMessage AddExchangeOrganization(OrganizationDto input)
        {
            return null;
        }

        /// <summary>
        /// This shares the "exchange" segment with the POST and GET routes below. Only the HTTP
        /// verb and the numeric id prefix tell them apart.
        /// </summary>
        [Route("{organizationId:int:min(0)}/exchange")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Organizations", "DeleteExchangeOrganization", "organizationId", "")]
        public HttpResponseMessage DeleteExchangeOrganization(int organizationId)
        {
            return null;
        }

        [Route("exchange")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllExchangeOrganizations([FromUri] OrganizationSearchDto orgSearch)
        {
            return null;
        }

        [Route("{organizationId:int:min(0)}/exchange/mailboxes")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllExchangeSystemMailboxes(int organizationId)
        {
            return null;
        }

        [Route("sharepoint")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllSharePointOrganizations([FromUri] OrganizationSearchDto orgSearch)
        {
            return null;
        }

        [Route("sharepoint")]
        [HttpPost]
        [ValidateModel]
        [Audit("Organizations", "AddSharePointOrganization", "", "input.SystemName")]
        public HttpResponseMessage AddSharePointOrganization(SharePointOrganizationDto input)
        {
            return null;
        }

        [Route("{organizationId:int:min(0)}/sharepoint")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Organizations", "DeleteSharePointOrganization", "organizationId", "")]
        public HttpResponseMessage DeleteSharePointOrganization(int organizationId)
        {
            return null;
        }

        [Route("skype")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllSkypeOrganizations([FromUri] OrganizationSearchDto orgSearch)
        {
            return null;
        }

        [Route("skype")]
        [HttpPost]
        [ValidateModel]
        [Audit("Organizations", "AddSkypeOrganization", "", "input.SystemName")]
        public HttpResponseMessage AddSkypeOrganization(SkypeOrganizationDto input)
        {
            return null;
        }

        [Route("{organizationId:int:min(0)}/skype")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Organizations", "DeleteSkypeOrganization", "organizationId", "")]
        public HttpResponseMessage DeleteSkypeOrganization(int organizationId)
        {
            return null;
        }

        /// <summary>
        /// min(1) rejects id 0 at routing, unlike the min(0) used by the details, delete and sync
        /// routes. A request for id 0 here finds no route rather than reaching the action.
        /// </summary>
        [Route("{organizationId:int:min(1)}/existing-users", Name = "GetExistingOrganizationUsers")]
        [HttpGet]
        public HttpResponseMessage GetExistingOrganizationUsers(int organizationId, [FromUri] OrganizationAdUsersSearchDto orgAdUsersSearchDto)
        {
            return null;
        }

        /// <summary>
        /// Search options come from the query string through FromUri, while the id comes from the
        /// path.
        /// </summary>
        [Route("{organizationId:int:min(1)}/groups", Name = "GetOrganizationADGroups")]
        [HttpGet]
        public HttpResponseMessage GetOrganizationADGroups(int organizationId, [FromUri] OrganizationExistingRecipientsDto organizationExistingRecipients)
        {
            return null;
        }

        [Route("active-directory")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllActiveDirectoryOrganizations([FromUri] OrganizationSearchDto orgSearch)
        {
            return null;
        }

        [Route("active-directory")]
        [HttpPost]
        [ValidateModel]
        [Audit("Organizations", "AddActiveDirectoryOrganization", "", "input.SystemName")]
        public HttpResponseMessage AddActiveDirectoryOrganization(ActiveDirectoryOrganizationDto input)
        {
            return null;
        }

        /// <summary>
        /// The body is audited by input.SystemName, the same as the top-level add actions.
        /// </summary>
        [Route("{organizationId:int:min(1)}/active-directory/sub-ou")]
        [HttpPost]
        [ValidateModel]
        [Audit("Organizations", "AddActiveDirectorySubOrganization", "", "input.SystemName")]
        public HttpResponseMessage AddActiveDirectorySubOrganization(ActiveDirectorySubOrganizationDto input)
        {
            return null;
        }

        [Route("{organizationId:int:min(0)}/active-directory")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Organizations", "DeleteActiveDirectoryOrganization", "organizationId", "")]
        public HttpResponseMessage DeleteActiveDirectoryOrganization(int organizationId)
        {
            return null;
        }

        /// <summary>
        /// PUT marks this as a request that targets a single organization by id. No body is read.
        /// </summary>
        [Route("{organizationId:int:min(0)}/trigger-sync")]
        [HttpPut]
        public HttpResponseMessage TriggerOrganizationSync(int organizationId)
        {
            return null;
        }
        #endregion
    }
}
