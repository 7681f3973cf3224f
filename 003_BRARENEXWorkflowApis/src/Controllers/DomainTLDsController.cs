#region

using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.DomainTLDs;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

#endregion

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    ///     REST API Controller for Domain TLDs
    /// </summary>
    [ValidateRights]
    [RoutePrefix("domain-tlds")]
    public class DomainTLDsController : BaseController
    {
        #region Private Members

        /// <summary>
        /// Never read in this class, but the container must still resolve it to build the
        /// controller.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        /// <summary>
        /// TLD records are handled through this transaction and prices through the next, so the two
        /// parts of this controller can change independently.
        /// </summary>
        private readonly IDomainTLDsTransaction _domainTldTransaction;
        private readonly IDomainTLDPricesTransaction _domainTldPricesTransaction;

        #endregion

        #region Constructor

        /// <summary>
        ///     Routeless API Constructor to initialize Data Processors
        /// </summary>
        /// <param name="domainTldTransaction">Instance of <see cref="IDomainTLDsTransaction" /> to be injected</param>
        /// <param name="domainTldPricesTransaction">Instance of <see cref="IDomainTLDPricesTransaction" /> to be injected</param>
        /// <param name="userPermTransaction">Instance of <see cref="IUserPermissionsTransaction" /> to be injected</param>
        public DomainTLDsController(
                IDomainTLDsTransaction domainTldTransaction,
                IDomainTLDPricesTransaction domainTldPricesTransaction,
                IUserPermissionsTransaction userPermTransaction)
        {
            // Assigned once from the container; routes use these without null checks.
            _domainTldTransaction = domainTldTransaction;
            _domainTldPricesTransaction = domainTldPricesTransaction;
            _userPermissionsTransaction = userPermTransaction;
        }

        #endregion

        #region Routes        

        /// <summary>
        /// Retrieves a list of domain TLDs
        /// </summary>
        /// <param name="searchDto">The search dto</param>
        /// <returns>A list of <see cref="TLDResponseDto"/></returns>     
        /// <response code="200">Returns a list of TLD domains</response>
        /// <response code="404">No data found for the query.</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route()]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetAllDomainTLDs([FromUri] DomainTLDSearchDto searchDto) => this.ProcessRequest(() =>
        {
            //Get records
            DomainTLDsDto retValue = _domainTldTransaction.GetAllDomainTLDs(searchDto);

            // An empty page is answered as 404 with a true success flag, the same convention as
            // the registration list.
            if (retValue != null && retValue.TotalRecords > 0)
            {
                //Set success message
                return ApiResponse(HttpStatusCode.OK, string.Empty, retValue);
            }

            //Set no records found status
            return ApiResponse(HttpStatusCode.NotFound, CommonMessages.NoRecordsFound, null);
        });

        /// <summary>
        /// Adds the TLD.
        /// </summary>
        /// <param name="input">The <see cref="DomainTLDDto" /></param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="201">Record is saved and the response contains the id of the newly created <see cref="DomainTLDEndpoint" /></response>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route()]
        [ValidateModel]
        [HttpPost]
        [Audit("DomainTLDs", "AddTLD", "", "input.TLDName")]
        public HttpResponseMessage AddTLD(DomainTLDDto input) => this.ProcessRequest(() =>
        {
            // TLD routes take no user id, so every caller passing the rights filter acts on the
            // global TLD list.
            DomainTLDDto retValue = _domainTldTransaction.AddTLD(input);

            if (retValue != null)
            {
                // Creation answers 201 with the new record in the body.
                return ApiResponse(HttpStatusCode.Created, CommonMessages.RecordSaveSuccess, retValue);
            }

            // Any failure, including a duplicate name, is reported as 400.
            return ApiResponse(HttpStatusCode.BadRequest, CommonMessages.RecordSaveFailed, null);
        });

        /// <summary>
        /// Updates the TLD.
        /// </summary>
        /// <param name="tldId">The TLD id.</param>
        /// <param name="input">The <see cref="DomainTLDDto" /></param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="200">Updation was successful</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{tldId:int:min(1)}")]
        [ValidateModel]
        [HttpPut]
        [Audit("DomainTLDs", "UpdateTLD", "", "input.TLDName")]
        public HttpResponseMessage UpdateTLD(int tldId, DomainTLDDto input) => this.ProcessRequest(() =>
        {
            // The id comes from the route; the body supplies only the fields to update.
            input.TLDId = tldId;
            DomainTLDDto retValue = _domainTldTransaction.UpdateTLD(input);

            if (retValue != null)
            {
                // String.Format without arguments leaves the message as it is.
                return ApiResponse(HttpStatusCode.OK, string.Format(CommonMessages.RecordSaveSuccess), retValue);
            }

            // An unknown TLD id and a failed update both give 400.
            return ApiResponse(HttpStatusCode.BadRequest, CommonMessages.RecordSaveFailed, null);
        });

        /// <summary>
        /// Deletes the TLD.
        /// </summary>
        /// <param name="tldId">The TLD id.</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="200">TLD Deleted.</response>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{tldId:int:min(1)}")]
        [HttpDelete]
        [Audit("DomainTLDs", "DeleteTLD", "tldId", "")]
        public HttpResponseMessage DeleteTLD(int tldId) => this.ProcessRequest(() =>
        {
            // Deletion is not scoped to any user and runs for any caller who passes the rights
            // filter.
            StatusDto retValue = _domainTldTransaction.DeleteTLD(tldId, ApiUserId);

            if (retValue.IsSuccess)
            {
                // The body carries only the boolean outcome.
                return ApiResponse(HttpStatusCode.OK, string.Format(CommonMessages.RecordDeleteSuccess), retValue);
            }

            // An unknown TLD id and a refused delete both give 400.
            return ApiResponse(HttpStatusCode.BadRequest, CommonMessages.RecordDeleteFailed, null);
        });

        /// <summary>
        /// Gets the TLD details.
        /// </summary>
        /// <param name="tldId">The TLD id</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception> 
        /// <response code="404">If the item is not found.</response>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="200">Record is saved and the response contains the id of the newly created <see cref="TLDResponseDto"/></response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{tldId:int:min(1)}", Name = "GetTLDDetails")]
        [HttpGet]
        public HttpResponseMessage GetTLDDetails(int tldId) => this.ProcessRequest(() =>
        {
            // Details are returned as a separate type from the list items, so changing one does
            // not change the other.
            DomainTLDDto retValue = _domainTldTransaction.GetTLDDetails(tldId);

            // Only a null result gives 404; there is no other failure path in this route.
            if (retValue == null)
            {
                // Same convention as the list routes: 404 with a true success flag.
                return ApiResponse(HttpStatusCode.NotFound, CommonMessages.NoRecordsFound, null);
            }

            //Set success message
            return ApiResponse(HttpStatusCode.OK, string.Empty, retValue);
        });

        /// <summary>
        /// Retrieves a list of domain TLD prices from artmis system
        /// </summary>
        /// <param name="searchDto">The search dto</param>
        /// <returns>A list of <see cref="DomainTLDPriceResponseDto"/></returns>     
        /// <response code="200">Returns a list of TLD domains registry prices</response>
        /// <response code="404">No data found for the query.</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("prices")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetTLDAllPrices([FromUri] DomainTLDSearchDto searchDto) => this.ProcessRequest(() =>
        {
            //Get records
            DomainTLDPricesDto retValue = _domainTldPricesTransaction.GetTLDAllPrices(searchDto);

            // No prices and a null result are both answered as 404, so clients cannot tell an
            // empty filter result from a failure.
            if (retValue != null && retValue.DomainTLDPrices.Count > 0)
            {
                //Set success message
                return ApiResponse(HttpStatusCode.OK, string.Empty, retValue);
            }

            //Set no records found status
            return ApiResponse(HttpStatusCode.NotFound, CommonMessages.NoRecordsFound, null);
        });

        #endregion
    }
}
