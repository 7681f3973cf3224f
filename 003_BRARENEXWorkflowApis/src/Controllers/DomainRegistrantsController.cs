namespace BRARENEX.Workflow.Apis.Controllers
{
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Web.Http;
    using Attributes.Filters;
    using Common.Constants.Enums;
    using Models.DomainRegistrants;
    using Transactions.Interfaces;

    /// <summary>
    /// DomainRegistrantsController
    /// </summary>
    [ValidateRights]
    [RoutePrefix("domain-registrant")]
    public class DomainRegistrantsController : BaseController
    {
        #region Fields
        private readonly IUserPermissionsTransaction userPermissionsTransaction;
        private readonly IDomainRegistrantsTransaction domainRegistrantsTransaction;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="domainRegistrantsTransaction">domainRegistrantsTransaction</param>
        /// <param name="userPermTransaction">userPermTransaction</param>
        public DomainRegistrantsController(IDomainRegistrantsTransaction domainRegistrantsTransaction, IUserPermissionsTransaction userPermTransaction)
        {
            this.domainRegistrantsTransaction = domainRegistrantsTransaction;
            userPermissionsTransaction = userPermTransaction;
        }
        #endregion

        #region HTTP Get
        /// <summary>
        /// Gets all domain registrants.
        /// </summary>
        /// <param name="searchDto"> search object</param>
        /// <returns> Returns domain registrants.</returns>
        [ValidateModel]
        [Route("")]
        [HttpGet]
        public HttpResponseMessage GetAllDomainRegistrants([FromUri] DomainRegistrantSearchDto searchDto)
        {
            int errorCode;
            // Only the search, sort and paging fields are copied into the shared search options;
            // the registrant id goes straight to the transaction.
            var searchOptions = new BaseSearch<string>
            {
                Search = searchDto.Search,
                SortCol = searchDto.SortCol,
                SortOrder = searchDto.SortOrder,
                StartIndex = searchDto.StartIndex,
                PageSize = searchDto.PageSize
            };

            // Despite the action name, this lists configurations for searchDto.RegistrantId; the
            // result is materialised first, then search, sort and paging run in memory through
            // AsQueryable.
            var data = domainRegistrantsTransaction.GetAllDomainRegistrantConfigs(searchDto.RegistrantId, out errorCode).AsQueryable().ApplyQuickRequestOptions(searchOptions);

            // Permissions are read for the domain configuration page, not the registrant page used
            // by the update action.
            var permissionSet = userPermissionsTransaction.GetUserPermission(PagesMeta.DomainConfig.Id);

            // Only records the caller's permission set accepts for the domain configuration page
            // are returned, and this filter runs after paging, so a page can hold fewer rows than
            // PageSize asks for.
            return new HttpResponseMessage(HttpStatusCode.OK).CreateResponse(permissionSet.ValidRecords(data));
        }

        /// <summary>
        /// Get the Domain Registrant's Information
        /// </summary>
        /// <param name="registrantId">registrantId</param>
        /// <returns></returns>
        [Route("{registrantId:int:min(1)}", Name = "GetDomainRegistrantDetails")]
        [HttpGet]
        public HttpResponseMessage GetDomainRegistrantDetails(int registrantId)
        {
            int errorCode;
            // The response is 200 OK even when the transaction sets an error code, so callers must
            // judge success from the returned data.
            var data = domainRegistrantsTransaction.GetDomainRegistrantDetails(registrantId, out errorCode);
            return new HttpResponseMessage(HttpStatusCode.OK).CreateResponse(data);
        }

        /// <summary>
        /// Gets the domain listed on search box
        /// </summary>
        /// <param name="registrantId">registrantId</param>
        /// <param name="searchDto">searchDto</param>
        /// <returns>Configurations</returns>
        [ValidateModel]
        [Route("configuration/{registrantId:int:min(0)}")]
        [HttpGet]
        public HttpResponseMessage GetDomainRegistrantConfiguration(int registrantId, [FromUri] DomainRegistrantSearchDto searchDto)
        {
            int errorCode;
            var searchOptions = new BaseSearch<string>
            {
                Search = searchDto.Search,
                SortCol = searchDto.SortCol,
                SortOrder = searchDto.SortOrder,
                StartIndex = searchDto.StartIndex,
                PageSize = searchDto.PageSize
            };

            // The route allows registrantId 0, unlike the details and delete routes, which require
            // at least 1.
            var data = domainRegistrantsTransaction.ManageDomainRegistrantConfigs(registrantId, out errorCode).AsQueryable().ApplyQuickRequestOptions(searchOptions);

            return new HttpResponseMessage(HttpStatusCode.OK).CreateResponse(data);
        }
        #endregion

        #region HTTP Post
        /// <summary>
        /// Add Domain Registrant Configuration
        /// </summary>
        /// <param name="input">input</param>
        /// <returns>response.</returns>
        [ValidateModel]
        [Audit("DomainRegistrants", AuditMethodType.AddDomainRegistrantConfiguration, "DomainRegId")]
        [HttpPost]
        [Route("configuration")]
        public HttpResponseMessage AddDomainRegistrantConfiguration(DomainRegistrantConfigurationDto input)
        {
            int errorCode;
            // The error code set by the transaction is not returned; the body carries only what
            // the transaction gave back.
            var data = domainRegistrantsTransaction.AddDomainRegistrantConfiguration(input, out errorCode);

            return new HttpResponseMessage(HttpStatusCode.OK).CreateResponse(data);
        }
        #endregion

        #region HTTP POST

        /// <summary>
        /// Set Domain Registrant Privacy base on registrant Id.
        /// </summary>
        /// <param name="input">input</param>
        /// <returns>response.</returns>
        [ValidateModel]
        [Audit("DomainRegistrants", AuditMethodType.SetDomainRegistrantPrivacy, "DomainRegId")]
        [HttpPost]
        [Route("privacy")]
        public HttpResponseMessage SetDomainRegistrantPrivacy(DomainRegistrantPrivacyDto input)
        {
            int errorCode;
            var data = domainRegistrantsTransaction.SetDomainRegistrantPrivacy(input, out errorCode);

            return new HttpResponseMessage(HttpStatusCode.OK).CreateResponse(data);
        }
        #endregion

        #region HTTP Get
        /// <summary>
        /// Gets the privacy details of a domain registrant.
        /// </summary>
        /// <param name="registrantId"> registrant id</param>
        /// <param name="searchDto"> search object</param>
        /// <returns> Returns domain registrant privacy details.</returns>
        [ValidateModel]
        [Route("privacy/{registrantId:int:min(0)}")]
        [HttpGet]
        public HttpResponseMessage GetDomainRegistrantPrivacy(int registrantId, [FromUri] DomainRegistrantPrivacySearchDto searchDto)
        {
            int errorCode;

            var searchOptions = new BaseSearch<string>
            {
                Search = searchDto.Search,
                SortCol = searchDto.SortCol,
                SortOrder = searchDto.SortOrder,
                StartIndex = searchDto.StartIndex,
                PageSize = searchDto.PageSize
            };

            // Privacy rows get the same in-memory search and paging as configurations, with no
            // permission filtering.
            var data = domainRegistrantsTransaction.GetDomainRegistrantPrivacyDetails(registrantId, out errorCode).AsQueryable().ApplyQuickRequestOptions(searchOptions);
            return new HttpResponseMessage(HttpStatusCode.OK).CreateResponse(data);
        }
        #endregion

        #region Http Delete
        /// <summary>
        /// Deletes the domain registrants.
        /// </summary>
        /// <param name="registrantId">Domain registrant id.</param>
        /// <returns>Response.</returns>
        [Audit("DomainRegistrants", AuditMethodType.DeleteRegistrant, "registrantId")]
        [Route("{registrantId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteRegistrant(int registrantId)
        {
            int errorCode;

            // The flag starts false so that any result other than true is reported as a failure.
            var response = new ChangeStatus
            {
                success = false
            };

            // The response is always 200 OK; callers must read the success flag, which is true
            // only when the transaction reports the delete took effect.
            var result = this.domainRegistrantsTransaction.DeleteRegistrant(registrantId, out errorCode);
            if (result)
            {
                response.success = true;
            }

            return new HttpResponseMessage(HttpStatusCode.OK).CreateResponse(response);
        }
        #endregion

        #region HTTP Put
        /// <summary>
        /// Updates the domain registrant.
        /// </summary>
        /// <param name="registrantId">Domain registrant id</param>
        /// <param name="input">enable/disable object</param>
        /// <returns>response.</returns>
        [ValidateModel]
        [Audit("DomainTLDs", AuditMethodType.UpdateTLD, null, "input.TLDName")]
        [HttpPut]
        [Route("{registrantId:int:min(1)}")]
        public HttpResponseMessage UpdateDomainRegistrant(int registrantId, DomainRegistrantEnableDisableDto input)
        {
            int errorCode;

            // The whole input is serialized to JSON and handed to the transaction with the
            // registrant page id and the conditional API user, so that layer decides what to
            // enable or disable.
            var result = domainRegistrantsTransaction.EnableDisableDomainRegistrant(registrantId, JSerializer.Serialize(input), PagesMeta.DomaiRegistrant.Id, input.ConditionalApiUserId, out errorCode);

            return new HttpResponseMessage(HttpStatusCode.OK).CreateResponse(result);
        }
        #endregion
    }
}
