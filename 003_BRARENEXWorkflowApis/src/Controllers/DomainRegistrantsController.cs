namespace BRARENEX.Workflow.Apis.Controllers
{
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Web.Http;
    using Attributes.Filters;
    using Common.Constants.Enums;
    using Models.DomainRegistrants;
    using Models.Shared;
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
            var data = domainRegistrantsTransaction.GetAllDomainRegistrants(searchDto ?? new DomainRegistrantSearchDto());

return OkResponse(data);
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
            var data = domainRegistrantsTransaction.GetAllDomainRegistrants(new DomainRegistrantSearchDto { DomainRegId = registrantId }).DomainRegistrants.FirstOrDefault();
            return data == null ? ReturnStatus(HttpStatusCode.NotFound, new StatusDto { ErrorDesc = Common.Constants.CommonConstants.DomainRegistrantNotFound }) : OkResponse(data);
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

            // The route allows registrantId 0, unlike the details and delete routes, which require
            // at least 1.
            searchDto = searchDto ?? new DomainRegistrantSearchDto();
            searchDto.DomainRegId = registrantId;
            var data = domainRegistrantsTransaction.GetDomainRegistrantConfiguration(searchDto, IsHost);

            return OkResponse(data);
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
            // The body carries only what the transaction gave back.
            var data = domainRegistrantsTransaction.AddDomainRegistrantConfiguration(input);
            return data.IsSuccess ? OkResponse(data) : ReturnStatus(HttpStatusCode.NotFound, data);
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
            input.ApiUserId = ApiUserId;
            var data = domainRegistrantsTransaction.SetDomainPrivacy(input);
            return OkResponse(data);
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


            // Privacy rows get the same in-memory search and paging as configurations, with no
            // permission filtering.
            searchDto = searchDto ?? new DomainRegistrantPrivacySearchDto();
            searchDto.DomainRegId = registrantId;
            var data = domainRegistrantsTransaction.GetDomainPrivacySettings(searchDto);
            return OkResponse(data);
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
            // An unknown registrant is answered 404 with the transaction's reason.
            var result = this.domainRegistrantsTransaction.DeleteRegistrant(registrantId, ApiUserId);
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.NotFound, result);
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
        [Audit("DomainRegistrants", AuditMethodType.UpdateDomainRegistrant, "registrantId")]
        [HttpPut]
        [Route("{registrantId:int:min(1)}")]
        public HttpResponseMessage UpdateDomainRegistrant(int registrantId, DomainRegistrantEnableDisableDto input)
        {
            // The registrant of the route is enabled or disabled as the input says.
            input.DomainRegId = registrantId;
            input.ApiUserId = ApiUserId;
            var result = domainRegistrantsTransaction.ActivateDeActivateRegistrant(input);
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.NotFound, result);
        }
        #endregion
    }
}
