#region

using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.DomainRegistration;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

#endregion

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    ///     REST API Controller for Domain Registration
    /// </summary>
    [ValidateRights]
    [RoutePrefix("domain-registration")]
    public class DomainRegistrationController : BaseController
    {
        #region Private Members

        /// <summary>
        /// The class never reads this field, yet constructing the controller still requires an
        /// instance, so the container must be able to resolve it.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IDomainRegistrationTransaction _domainRegistrationTransaction;

        #endregion

        #region Constructor

        /// <summary>
        ///     Routeless API Constructor to initialize Data Processors
        /// </summary>
        /// <param name="domainRegistrationTransaction">Instance of <see cref="IDomainRegistrationTransaction" /> to be injected</param>
        /// <param name="userPermTransaction">Instance of <see cref="IUserPermissionsTransaction" /> to be injected</param>
        public DomainRegistrationController(
                IDomainRegistrationTransaction domainRegistrationTransaction,
                IUserPermissionsTransaction userPermTransaction)
        {
            // Both dependencies come from the container and are stored once; every route below
            // reads them without a null check.
            _domainRegistrationTransaction = domainRegistrationTransaction;
            _userPermissionsTransaction = userPermTransaction;
        }

        #endregion

        #region Routes

        /// <summary>
        ///     Retrieves a list of all registered domains
        /// </summary>
        /// <returns>A list of <see cref="RegisteredDomainResponseDto" />.</returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="200">Returns a list of registered domains.</response>
        /// <response code="404">No data found for the query.</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route()]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllRegisteredDomains([FromUri] RegisteredDomainSearchDto searchDto) => this.ProcessRequest(() =>
        {
            //Get records
            RegisteredDomainsDto retValue =
                    _domainRegistrationTransaction.GetAllRegisteredDomains(searchDto,
                            rd => rd.EnomChannelId == ApiUserId || rd.UserId == ApiUserId);

            // A null result and an empty page are both reported as 404, not as 200 with an empty
            // list, so callers cannot tell "no matches" from "nothing returned".
            if (retValue != null && retValue.TotalRecords > 0)
            {
                //Set success message
                return ArtmisResponse(HttpStatusCode.OK, true, string.Empty, retValue);
            }

            //Set no records found status
            return ArtmisResponse(HttpStatusCode.NotFound, true, CommonMessages.NoRecordsFound);
        });

        /// <summary>
        /// Checks the registered domain availability symbol <see cref="DomainRegistrationController"/>
        /// </summary>
        /// <param name="domainName">Name of the domain.</param>
        /// <returns>
        /// <see cref="HttpResponseMessage"/>.
        /// </returns>
        [Route("check-availabilty/{domainName}")]
        [HttpGet]
        public HttpResponseMessage CheckDomainAvailability(string domainName) => this.ProcessRequest(() =>
        {
            // Availability needs no ownership scope, so no user id is passed, unlike every
            // per-registration route in this controller.
            DomainAvailabilityReturnDto retValue = _domainRegistrationTransaction.CheckDomainAvailability(domainName);
            // A non-null result means the check ran, not that the name is free; the availability
            // itself travels inside the returned object.
            if (retValue != null)
            {
                return ArtmisResponse(HttpStatusCode.OK, true, String.Empty, retValue);
            }

            // Reaching this line means the result is null, so the payload passed here is always
            // null.
            return ArtmisResponse(HttpStatusCode.BadRequest, false, CommonMessages.DomainAvailabilityCheckFailed, retValue);
        });

        /// <summary>
        /// Registers the domain.
        /// The endpoint provides domain registration services to the webhosting customers. Please review the note/instructions before use.
        /// </summary>
        /// <param name="input">The <see cref="RegisteredDomainDto" /></param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="201">Record is saved and the response contains the id of the newly created <see cref="DomainRegistrationEndpoint"/></response>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route()]
        [ValidateModel]
        [HttpPost]
        [Audit("DomainRegistration", "RegisterDomain", "DomainRegId", "")]
        public HttpResponseMessage RegisterDomain(RegisteredDomainDto input) => this.ProcessRequest(() =>
        {
            // The caller's identity is stamped onto the input after model validation, so any user
            // id supplied in the request body is overwritten and cannot register a domain for
            // another account.
            input.ApiUserId = ApiUserId;

            // A null return means the registration did not happen and is answered as 400 below.
            RegisteredDomainDto retValue = _domainRegistrationTransaction.RegisterDomain(input);

            if (retValue != null && retValue.RegistrationId > 0)
            {
                // Created is returned with the new record in the body; no Location header is set
                // here even though the details route is named.
                return ArtmisResponse(HttpStatusCode.Created, true, CommonMessages.RecordSaveSuccess, retValue);
            }

            // Failure is reported as 400 with the registration refused, its ErrorDesc the registrar's reason.
            return ArtmisResponse(HttpStatusCode.BadRequest, false, CommonMessages.RecordSaveFailed, retValue);
        });

        /// <summary>
        /// Gets the registered domain details.
        /// </summary>
        /// <param name="registrationId">The registration id</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="404">If the item is not found.</response>
        /// <response code="200">Record is saved and the response contains the <see cref="RegisteredDomainResponseDto"/></response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{registrationId:int:min(1)}", Name = "GetRegisteredDomainDetails")]
        [HttpGet]
        public HttpResponseMessage GetRegisteredDomainDetails(int registrationId) => this.ProcessRequest(() =>
        {
            // The user id is passed with the registration id so that a registration owned by
            // someone else comes back as not found rather than exposing its details.
            RegisteredDomainDto retValue =
                    _domainRegistrationTransaction.GetRegisteredDomainDetails(registrationId, ApiUserId);

            // A missing record and one belonging to another user both land here as 404.
            if (retValue == null)
            {
                // The success flag is true even on 404, matching the list routes, so clients must
                // look at the status code rather than the flag.
                return ArtmisResponse(HttpStatusCode.NotFound, true, CommonMessages.NoRecordsFound);
            }

            //Set success message
            return ArtmisResponse(HttpStatusCode.OK, true, string.Empty, retValue);
        });

        /// <summary>
        /// Changes the Domain Password
        /// </summary>
        /// <param name="registrationId">The registration id.</param>
        /// <param name="inputDto">The <see cref="DomainChangePasswordDto" />.</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="200">Operation Successful</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{registrationId:int:min(1)}/change-password")]
        [HttpPut]
        [ValidateModel]
        [Audit("DomainRegistration", "ChangePassword", "registrationId", "")]
        public HttpResponseMessage ChangePassword(int registrationId, DomainChangePasswordDto inputDto) => this.ProcessRequest(() =>
        {
            // Ownership is scoped by passing the user id; a false result covers both "not yours"
            // and "update failed".
            bool retValue = _domainRegistrationTransaction.ChangePassword(registrationId, inputDto, ApiUserId);

            if (retValue)
            {
                // On success the body carries the boolean true as data, not the updated record.
                return ArtmisResponse(HttpStatusCode.OK, true, CommonMessages.RecordSaveSuccess, retValue);
            }

            // The route constraint already rejects ids below 1, so a false result here is reported
            // as 400 for any other failure.
            return ArtmisResponse(HttpStatusCode.BadRequest, false, CommonMessages.RecordSaveFailed);
        });

        /// <summary>
        /// Changes the Name Servers
        /// </summary>
        /// <param name="registrationId">The registration id.</param>
        /// <param name="inputDto">The <see cref="DomainNameServersDto" />.</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="200">Operation Successful</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{registrationId:int:min(1)}/change-nameservers")]
        [HttpPut]
        [ValidateModel]
        [Audit("DomainRegistration", "ChangeNameServers", "registrationId", "")]
        public HttpResponseMessage ChangeNameServers(int registrationId, DomainNameServersDto inputDto) => this.ProcessRequest(() =>
        {
            // Scoped to the caller through the user id; any false result becomes 400, including a
            // registration the caller does not own.
            bool retValue = _domainRegistrationTransaction.ChangeNameServers(registrationId, inputDto, ApiUserId);

            if (retValue)
            {
                // Only the boolean is echoed back; clients needing the new name servers must fetch
                // the details again.
                return ArtmisResponse(HttpStatusCode.OK, true, CommonMessages.RecordSaveSuccess, retValue);
            }

            // Failure is always 400 here, never 404, even though the record may simply not exist.
            return ArtmisResponse(HttpStatusCode.BadRequest, false, CommonMessages.RecordSaveFailed);
        });

        /// <summary>
        /// Changes the domain lock status
        /// </summary>
        /// <param name="registrationId">The registration id.</param>
        /// <param name="inputDto">The <see cref="DomainLockStatusDto" />.</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="200">Operation Successful</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{registrationId:int:min(1)}/change-lock")]
        [HttpPut]
        [ValidateModel]
        [Audit("DomainRegistration", "ChangeDomainLockStatus", "registrationId", "")]
        public HttpResponseMessage ChangeDomainLockStatus(int registrationId, DomainLockStatusDto inputDto) => this.ProcessRequest(() =>
        {
            // The lock state requested in the body is applied for the caller's registration only;
            // a false result is treated like a validation failure.
            bool retValue = _domainRegistrationTransaction.ChangeDomainLockStatus(registrationId, inputDto, ApiUserId);

            if (retValue)
            {
                // The true in the payload is the outcome of the call, not the new lock state.
                return ArtmisResponse(HttpStatusCode.OK, true, CommonMessages.RecordSaveSuccess, retValue);
            }

            // Failure is answered as 400 whatever the cause.
            return ArtmisResponse(HttpStatusCode.BadRequest, false, CommonMessages.RecordSaveFailed);
        });

        /// <summary>
        /// Emails the EPP code
        /// </summary>
        /// <param name="registrationId">The registration id.</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="404">If the item is not found.</response>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="200">EPP code sent as an email.</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{registrationId:int:min(1)}/email-eppcode")]
        [HttpPut]
        [ValidateModel]
        [Audit("DomainRegistration", "EmailEPPCode", "registrationId", "")]
        public HttpResponseMessage EmailEPPCode(int registrationId) => this.ProcessRequest(() =>
        {
            // The call returns only a success flag; the code itself is never put in the response,
            // only emailed.
            bool retValue = _domainRegistrationTransaction.EmailEPPCode(registrationId, ApiUserId);

            // Although not-found is documented as 404, every false result, missing record
            // included, is answered as 400 with the send-failed message.
            return retValue
                    ? ArtmisResponse(HttpStatusCode.OK, true, CommonMessages.EPPCodeSentSuccessfully, retValue)
                    : ArtmisResponse(HttpStatusCode.BadRequest, false, CommonMessages.EPPCodeSendFailed);
        });

        /// <summary>
        /// Deletes the registered domain
        /// </summary>
        /// <param name="registrationId">The registration id.</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="200">Domain Deleted.</response>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{registrationId:int:min(1)}")]
        [HttpDelete]
        [Audit("DomainRegistration", "DeleteRegisteredDomain", "registrationId", "")]
        public HttpResponseMessage DeleteRegisteredDomain(int registrationId) => this.ProcessRequest(() =>
        {
            // Deletion is limited to the caller's own registrations by passing the user id.
            bool retValue = _domainRegistrationTransaction.DeleteRegisteredDomain(registrationId, ApiUserId).IsSuccess;

            if (retValue)
            {
                // String.Format with no arguments returns the message unchanged, so any
                // placeholders in it stay literal.
                return ArtmisResponse(HttpStatusCode.OK, true, string.Format(CommonMessages.RecordDeleteSuccess), retValue);
            }

            // A registration that does not exist or is not owned by the caller produces the same
            // 400 as a failed delete.
            return ArtmisResponse(HttpStatusCode.BadRequest, false, CommonMessages.RecordDeleteFailed);
        });

        /// <summary>
        /// Renews the Domain
        /// </summary>
        /// <param name="registrationId">The registration id.</param>
        /// <param name="inputDto">The <see cref="DomainRenewDto" />.</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="404">If the item is not found.</response>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="200">Operation Successful</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{registrationId:int:min(1)}/domain-renew")]
        [HttpPut]
        [ValidateModel]
        [Audit("DomainRegistration", "RenewDomain", "registrationId", "")]
        public HttpResponseMessage RenewDomain(int registrationId, DomainRenewDto inputDto) => this.ProcessRequest(() =>
        {
            // The renewal input is applied only for the caller's registration; any false result
            // becomes 400.
            bool retValue = _domainRegistrationTransaction.RenewDomain(registrationId, inputDto, ApiUserId);

            if (retValue)
            {
                // Renewal success returns just true, not the new expiry details.
                return ArtmisResponse(HttpStatusCode.OK, true, CommonMessages.RecordSaveSuccess, retValue);
            }

            // Not-found is documented as 404 but is never produced here; all failures are 400.
            return ArtmisResponse(HttpStatusCode.BadRequest, false, CommonMessages.RecordSaveFailed);
        });

        /// <summary>
        /// Gets the who is contact details
        /// </summary>
        /// <param name="registrationId">The registration id.</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="200">Returns WhoIs Contact Details</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{registrationId:int:min(1)}/whois-contact", Name = "GetWhoIsDetails")]
        [HttpGet]
        public HttpResponseMessage GetWhoIsDetails(int registrationId) => this.ProcessRequest(() =>
        {
            // Contact details are fetched scoped to the caller through the user id.
            DomainContactsDto retValue =
                    _domainRegistrationTransaction.GetWhoIsDetails(registrationId, ApiUserId);

            // A read reuses the save-success message for its 200 response.
            if (retValue != null)
            {
                // The status is 200 with the contact details as data.
                return ArtmisResponse(HttpStatusCode.OK, true, CommonMessages.RecordSaveSuccess, retValue);
            }

            // A missing record is answered as 400 with the save-failed message, not as 404 as on
            // the other read routes.
            return ArtmisResponse(HttpStatusCode.BadRequest, false, CommonMessages.RecordSaveFailed);
        });

        /// <summary>
        /// Adds an existing domain to Artmis from third party domain registrar
        /// </summary>
        ///<param name="input">Request object of type <see cref="AddRegisteredDomainDto" />.</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response> 
        /// <response code="200">Returns the newly created domain attributes in <see cref="AddRegisteredDomainResponseDto" />.</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("add-domain")]
        [ValidateModel]
        [HttpPost]
        [Audit("DomainRegistration", "AddDomain", "", "DomainName")]
        public HttpResponseMessage AddDomain(AddRegisteredDomainDto input) => this.ProcessRequest(() =>
        {
            // As with registration, the caller's id replaces any client-supplied user id before
            // the import runs.
            input.ApiUserId = ApiUserId;

            // A domain not kept (no RegistrationId) means the import failed and is answered as 400 below.
            AddRegisteredDomainDto retValue = _domainRegistrationTransaction.AddDomain(input);

            if (retValue != null && retValue.RegistrationId > 0)
            {
                // Unlike RegisterDomain, a successful import answers 200, not 201.
                return ArtmisResponse(HttpStatusCode.OK, true, CommonMessages.RecordSaveSuccess, retValue);
            }

            // Failure is reported as 400 with the import refused, its ErrorDesc the registrar's reason.
            return ArtmisResponse(HttpStatusCode.BadRequest, false, CommonMessages.RecordSaveFailed, retValue);
        });

        /// <summary>
        /// Changes the domain contact - Administrative
        /// </summary>
        /// <param name="registrationId">The registration id.</param>
        /// <param name="inputDto">The <see cref="DomainContactDto" />.</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="404">If the item is not found.</response>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="200">Operation Successful</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{registrationId:int:min(1)}/administrative-contact")]
        [ValidateModel]
        [HttpPut]
        [Audit("DomainRegistration", "AdministrativeContact", "registrationId", "")]
        public HttpResponseMessage AdministrativeContact(int registrationId, DomainContactDto inputDto) => this.ProcessRequest(() =>
        {
            // The three contact routes differ only in which contact they change; each is scoped by
            // the caller's user id.
            bool retValue = _domainRegistrationTransaction.AdministrativeContact(registrationId, inputDto, ApiUserId);

            if (retValue)
            {
                // Only the boolean outcome is returned, not the stored contact.
                return ArtmisResponse(HttpStatusCode.OK, true, CommonMessages.RecordSaveSuccess, retValue);
            }

            // A false result, including a registration the caller does not own, becomes 400
            // despite the documented 404.
            return ArtmisResponse(HttpStatusCode.BadRequest, false, CommonMessages.RecordSaveFailed);
        });

        /// <summary>
        /// Changes the domain contact - Technical
        /// </summary>
        /// <param name="registrationId">The registration id.</param>
        /// <param name="inputDto">The <see cref="DomainContactDto" />.</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="404">If the item is not found.</response>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="200">Operation Successful</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{registrationId:int:min(1)}/technical-contact")]
        [ValidateModel]
        [HttpPut]
        [Audit("DomainRegistration", "TechnicalContact", "registrationId", "")]
        public HttpResponseMessage TechnicalContact(int registrationId, DomainContactDto inputDto) => this.ProcessRequest(() =>
        {
            // The technical contact is replaced for the caller's registration only.
            bool retValue = _domainRegistrationTransaction.TechnicalContact(registrationId, inputDto, ApiUserId);

            if (retValue)
            {
                // Only the boolean outcome is returned.
                return ArtmisResponse(HttpStatusCode.OK, true, CommonMessages.RecordSaveSuccess, retValue);
            }

            // Any failure is answered as 400.
            return ArtmisResponse(HttpStatusCode.BadRequest, false, CommonMessages.RecordSaveFailed);
        });

        /// <summary>
        /// Changes the domain contact - Registrant
        /// </summary>
        /// <param name="registrationId">The registration id.</param>
        /// <param name="inputDto">The <see cref="DomainContactDto" />.</param>
        /// <returns>
        /// <see cref="HttpResponseMessage" />.
        /// </returns>
        /// <exception cref="ApiException">With HttpStatusCode InternalServerError if an error occurred while processing request.</exception>
        /// <response code="404">If the item is not found.</response>
        /// <response code="400">Request was bad, check apiResponse.message for more information.</response>
        /// <response code="200">Operation Successful</response>
        /// <response code="500">An internal server error occurred while processing the request check logs for more information.</response>
        [Route("{registrationId:int:min(1)}/registrant-contact")]
        [ValidateModel]
        [HttpPut]
        [Audit("DomainRegistration", "RegistrantContact", "registrationId", "")]
        public HttpResponseMessage RegistrantContact(int registrationId, DomainContactDto inputDto) => this.ProcessRequest(() =>
        {
            // The registrant contact is changed through the same pattern, scoped by the user id.
            bool retValue = _domainRegistrationTransaction.RegistrantContact(registrationId, inputDto, ApiUserId);

            if (retValue)
            {
                // Only the boolean outcome is returned.
                return ArtmisResponse(HttpStatusCode.OK, true, CommonMessages.RecordSaveSuccess, retValue);
            }

            // Any failure is answered as 400.
            return ArtmisResponse(HttpStatusCode.BadRequest, false, CommonMessages.RecordSaveFailed);
        });

        #endregion
    }
}
