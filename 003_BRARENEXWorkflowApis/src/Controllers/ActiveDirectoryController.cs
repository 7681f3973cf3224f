/*
 * Serves HTTP endpoints under "active-directory" that read domain data (organizational units,
 * connectivity, domain controllers) and manage trusted Active Directory records and the
 * organizations linked to them. Each action passes its input to the injected
 * IActiveDirectoryTransaction and turns the returned object or result (IsSuccess, ErrorCode) into
 * an HTTP status. A null read becomes 204 NoContent, known error codes become 409 Conflict or 404
 * NotFound, and other failures become 400 or 500. Several actions also raise Bootstrapper.HcEvent
 * hook events before the transaction call, before an error response and after success. Add and
 * edit validate the DTO first and, on success, build a link to the details route by its route
 * name.
 */
using BRARENEX.Workflow.Apis.Models.ActiveDirectory;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.ModelBinding;
using BRARENEX.Workflow.Apis.Attributes.Filters;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every route below sits under the "active-directory" prefix, and the ValidateRights filter
    /// applies to each action in the class.
    /// </summary>
    [RoutePrefix("active-directory")]
    [ValidateRights]
    public class ActiveDirectoryController : BaseController
    {
        #region Constructor Injected Properties
        /// <summary>
        /// Every action in this controller delegates its work to this transaction, and the
        /// controller only maps the results to HTTP responses.
        /// </summary>
        private readonly IActiveDirectoryTransaction activeDirectoryTransaction;
        private readonly IOrganizationTransaction organizationTransaction;
        private readonly IUserPermissionsTransaction userPermTransaction;
        #endregion

        public ActiveDirectoryController(
            IActiveDirectoryTransaction activeDirectoryTransaction,
            IOrganizationTransaction organizationTransaction,
            IUserPermissionsTransaction userPermTransaction)
        {
            // The CONSTRUCTOR hook fires before the injected dependencies are stored, so a hook
            // handler cannot depend on these fields being set.
            Bootstrapper.HcEvent(typeof(ActiveDirectoryController), Hooks.Constants.HooksEvents.CONSTRUCTOR);
            this.activeDirectoryTransaction = activeDirectoryTransaction;
            this.organizationTransaction = organizationTransaction;
            this.userPermTransaction = userPermTransaction;
        }

        /// <summary>
        /// Gets the ans of all Organizational Units of the domain.
        /// </summary>
        /// <param name="exchangeSettings">The exchange settings.</param>
        /// <returns>Ok with List<OrganizationalUnitDto>, if OU's exists, else BadRequest with errorcode and message</returns>
        [HttpPost]
        [Route("ous", Name = "GetAllOrganizationalUnits")]
        public HttpResponseMessage GetAllOrganizationalUnits(
            ExchangeSettingsDto exchangeSettings)
        {
            Bootstrapper.HcEvent(typeof(ActiveDirectoryController), Hooks.Constants.HooksEvents.BEFORE_EXECUTION);
            // The settings and their own ParentOU are both passed, so the lookup returns the
            // children of the OU named in the same body.
            var organizationalUnits = activeDirectoryTransaction.GetChildOUs(exchangeSettings, exchangeSettings.ParentOU);

            // Only null is treated as "nothing found", so an empty list still returns 200 OK with
            // an empty array. The AFTER_EXECUTION hook fires on both branches.
            if (organizationalUnits == null)
            {
                Bootstrapper.HcEvent(organizationalUnits, Hooks.Constants.HooksEvents.AFTER_EXECUTION);
                return Request.CreateResponse(HttpStatusCode.NoContent);
            }
            Bootstrapper.HcEvent(organizationalUnits, Hooks.Constants.HooksEvents.AFTER_EXECUTION);
            return Request.CreateResponse(HttpStatusCode.OK, organizationalUnits);
        }

        /// <summary>
        /// Checks the ad connectivity.
        /// </summary>
        /// <param name="exchangeSettings">The exchange settings.</param>
        /// <returns>Ok with ADConnectivityResponseDto, if AD connection succeeds, else with error code and message</returns>
        [Route("connect", Name = "CheckADConnectivity")]
        [HttpPost]
        public HttpResponseMessage CheckADConnectivity(
            ExchangeSettingsDto exchangeSettings)
        {
            // Only IsSuccess is kept from the connectivity result, so the error code and message
            // are dropped. The caller always gets 200 OK, and the outcome is carried in
            // IsConnected as true or false.
            var connected = activeDirectoryTransaction.CheckADConnectivity(exchangeSettings).IsSuccess;
            var checkConnectionResponse = new ADConnectivityResponseDto
            {
                IsConnected = connected
            };

            return Request.CreateResponse(HttpStatusCode.OK, checkConnectionResponse);
        }
        /// <summary>
        /// Gets all child organizational units.
        /// </summary>
        /// <param name="organizationId">The organization id.</param>
        /// <param name="organizationalUnitDto">The organizational unit dto.</param>
        [HttpGet]
        [Route("sub-ous/{organizationId:int:min(1)}", Name = "GetAllChildOrganizationalUnits")]
        public HttpResponseMessage GetAllChildOrganizationalUnits(
            int organizationId,
            [FromUri] OrganizationalUnitDto organizationalUnitDto)
        {
            // The route constraint int:min(1) means an id of 0 or below never reaches this action.
            // The result is scoped by ConditionalApiUserId from the base controller.
            var organizationalUnits = activeDirectoryTransaction.GetSubOUs(organizationId,
                ConditionalApiUserId);

            // A null result gives 204 NoContent with no body, and any non-null collection is
            // returned with 200.
            if (organizationalUnits == null)
            {
                return Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Request.CreateResponse(HttpStatusCode.OK, organizationalUnits);
        }

        /// <summary>
        /// Gets all the domain controllers
        /// </summary>
        /// <param name="adSettings">
        /// body contains 
        /// DomainName: AD domain name
        /// UserName: username with admin access
        /// Password: password used with the admin user credentials
        /// </param>
        [Route("domain-controllers", Name = "GetActiveDirectoryDomainControllers")]
        [HttpPost]
        public HttpResponseMessage GetActiveDirectoryDomainControllers(
            ActiveDirectorySettingsDto adSettings)
        {
            // This empty DTO is what the caller receives when the connection check fails, so the
            // endpoint answers 200 OK in both cases.
            var domainControllerNames = new DomainControllerListDto();
            // The AD settings are copied onto an ExchangeSettingsDto so the same connectivity
            // check can be reused; for example ADAdminPassword is sent as ADPassword. Domain
            // controllers are queried only after this check succeeds.
            var adConnection = activeDirectoryTransaction.CheckADConnectivity(
                new ExchangeSettingsDto
                {
                    ServerIp = adSettings.ServerIp,
                    DomainController = adSettings.DomainController,
                    ADAdmin = adSettings.ADAdmin,
                    ADPassword = adSettings.ADAdminPassword
                }).IsSuccess;

            if (adConnection)
                domainControllerNames = activeDirectoryTransaction.GetDomainControllers(adSettings);

            return Request.CreateResponse(HttpStatusCode.OK, domainControllerNames);
        }

        /// <summary>
        /// Adds the trusted active directory.
        /// </summary>
        /// <param name="input">The input.</param>
        [HttpPost]
        [Route("trust")]
        [ValidateModel]
        [Audit("ActiveDirectory", "AddTrustedActiveDirectory", "", "input.DisplayName")]
        public HttpResponseMessage AddTrustedActiveDirectory(ActiveDirectoryDto input)
        {
            Bootstrapper.HcEvent(typeof(ActiveDirectoryController), Hooks.Constants.HooksEvents.BEFORE_EXECUTION);
            // The validator returns an error string, and the ActiveDirectoryDto.EmptyError
            // sentinel means the input passed.
            var validityCheckError = ActiveDirectoryDto.IsValidTrustedActiveDirectory(input);

            if (validityCheckError != ActiveDirectoryDto.EmptyError)
            {
                Bootstrapper.HcEvent(input, Hooks.Constants.HooksEvents.BEFORE_ERROR);
                var modelStateErrors = new ModelStateDictionary();
                // The same validation string is used as both the model-state key and the message,
                // so the client sees it as the field name and as the error text.
                modelStateErrors.AddModelError(validityCheckError, validityCheckError);

                return Request.CreateResponse(HttpStatusCode.BadRequest, modelStateErrors);
            }

            // This runs only after the ValidateModel filter and the custom validation above have
            // both passed.
            var result = activeDirectoryTransaction.AddTrustedActiveDirectory(input);

            if (!result.IsSuccess)
            {
                Bootstrapper.HcEvent(input, Hooks.Constants.HooksEvents.BEFORE_ERROR);

                // A duplicate name is reported as a bare 409 Conflict with no body, while every
                // other failure code falls through to a 400 that carries the code and message.
                if (result.ErrorCode == Constants.GlobalConstants.NAME_ALREADY_EXISTS)
                {
                    Bootstrapper.HcEvent(input, Hooks.Constants.HooksEvents.BEFORE_ERROR);
                    return Request.CreateResponse(HttpStatusCode.Conflict);
                }

                var modelStateErrors = new ModelStateDictionary();
                modelStateErrors.AddModelError(result.ErrorCode, result.Message);

                return Request.CreateResponse(HttpStatusCode.BadRequest, modelStateErrors);
            }
            Bootstrapper.HcEvent(result, Hooks.Constants.HooksEvents.AFTER_EXECUTION);

            // The 201 body holds a link built from the route named
            // "GetTrustedActiveDirectoryDetails" using the new id. For example, id 5 yields the
            // URL for trust/5, so renaming that route would break this link.
            var successResponse = new SuccessResponseDto
            {
                StatusCode = (int)HttpStatusCode.Created,
                Message = Resources.Messages.AddedSuccessfully,
                Url = Url.Link("GetTrustedActiveDirectoryDetails", new { activeDirectoryTrustId = result.ActiveDirectoryTrustId })
            };

            return Request.CreateResponse(HttpStatusCode.Created, successResponse);
        }

        /// <summary>
        /// Edits the trusted active directory.
        /// </summary>
        /// <param name="input">The input.</param>
        [HttpPut]
        [Route("trust")]
        [ValidateModel]
        [Audit("ActiveDirectory", "EditTrustedActiveDirectory", "", "input.DisplayName")]
        public HttpResponseMessage EditTrustedActiveDirectory(ActiveDirectoryDto input)
        {
            Bootstrapper.HcEvent(typeof(ActiveDirectoryController), Hooks.Constants.HooksEvents.BEFORE_EXECUTION);
            // Edit runs the same validation as add before calling the transaction, and rejects the
            // input with 400 in the same way.
            var validityCheckError = ActiveDirectoryDto.IsValidTrustedActiveDirectory(input);

            if (validityCheckError != ActiveDirectoryDto.EmptyError)
            {
                Bootstrapper.HcEvent(input, Hooks.Constants.HooksEvents.BEFORE_ERROR);
                var modelStateErrors = new ModelStateDictionary();
                modelStateErrors.AddModelError(validityCheckError, validityCheckError);

                return Request.CreateResponse(HttpStatusCode.BadRequest, modelStateErrors);
            }

            var result = activeDirectoryTransaction.EditTrustedActiveDirectory(input);

            if (!result.IsSuccess)
            {
                Bootstrapper.HcEvent(result, Hooks.Constants.HooksEvents.BEFORE_ERROR);
                // The failure codes are checked in order: a duplicate name gives 409, a missing
                // record gives 404, and anything else gives 400 with the code and message.
                if (result.ErrorCode == Constants.GlobalConstants.NAME_ALREADY_EXISTS)
                {
                    Bootstrapper.HcEvent(result, Hooks.Constants.HooksEvents.BEFORE_ERROR);
                    return Request.CreateResponse(HttpStatusCode.Conflict);
                }
                if (result.ErrorCode == Constants.GlobalConstants.OBJECT_NOT_FOUND)
                {
                    Bootstrapper.HcEvent(result, Hooks.Constants.HooksEvents.BEFORE_ERROR);
                    return Request.CreateResponse(HttpStatusCode.NotFound);
                }
                var modelStateErrors = new ModelStateDictionary();
                modelStateErrors.AddModelError(result.ErrorCode, result.Message);

                return Request.CreateResponse(HttpStatusCode.BadRequest, modelStateErrors);
            }
            Bootstrapper.HcEvent(result, Hooks.Constants.HooksEvents.AFTER_EXECUTION);
            // On success the body links to the same details route as add, but with status 200 and
            // the "updated" message.
            var successResponse = new SuccessResponseDto
            {
                StatusCode = (int)HttpStatusCode.OK,
                Message = Resources.Messages.UpdatedSuccessfully,
                Url = Url.Link("GetTrustedActiveDirectoryDetails", new { activeDirectoryTrustId = result.ActiveDirectoryTrustId })
            };

            return Request.CreateResponse(HttpStatusCode.OK, successResponse);
        }

        /// <summary>
        /// Gets all delegated ad trust details.
        /// </summary>
        /// <param name="searchDto">The search dto.</param>
        [HttpGet]
        [Route("trust")]
        [ValidateModel]
        public HttpResponseMessage GetAllTrustedActiveDirectories(
            [FromUri] ActiveDirectorySearchDto searchDto)
        {
            // The search DTO is bound from the query string, and a null result gives 204
            // NoContent.
            var activeDirectories = activeDirectoryTransaction.GetAllTrustedActiveDirectories(searchDto);

            if (activeDirectories == null) return Request.CreateResponse(HttpStatusCode.NoContent);

            return Request.CreateResponse(HttpStatusCode.OK, activeDirectories);
        }

        /// <summary>
        /// Gets the delegated ad trust.
        /// </summary>
        /// <param name="activeDirectoryTrustId">The active directory trust id.</param>
        [Route("trust/{activeDirectoryTrustId:int:min(1)}", Name = "GetTrustedActiveDirectoryDetails")]
        [HttpGet]
        public HttpResponseMessage GetTrustedActiveDirectoryDetails(
            int activeDirectoryTrustId)
        {
            // There is no null check here, so whatever the transaction returns, including null, is
            // sent with 200 OK.
            var activeDirectory = activeDirectoryTransaction.GetTrustedActiveDirectoryDetails(
                activeDirectoryTrustId);

            return Request.CreateResponse(HttpStatusCode.OK, activeDirectory);
        }

        /// <summary>
        /// Deletes the trusted active directory.
        /// </summary>
        /// <param name="activeDirectoryTrustId">The active directory trust id.</param>
        [HttpDelete]
        [Audit("ActiveDirectory", "DeleteTrustedActiveDirectory", "activeDirectoryTrustId", "")]
        [Route("trust/{activeDirectoryTrustId:int:min(1)}")]
        public HttpResponseMessage DeleteTrustedActiveDirectory(
            int activeDirectoryTrustId)
        {
            // The failure codes are mapped as follows: USED_IN_ANOTHER_TABLE becomes 409 because
            // the trust is still referenced, OBJECT_NOT_FOUND becomes 404, and any other failure
            // becomes 500. The delete is audited using the activeDirectoryTrustId.
            var response = activeDirectoryTransaction.DeleteTrustedActiveDirectory(activeDirectoryTrustId);

            if (!response.IsSuccess)
            {
                if (response.ErrorCode == Constants.GlobalConstants.USED_IN_ANOTHER_TABLE)
                {
                    return Request.CreateResponse(HttpStatusCode.Conflict);
                }
                if (response.ErrorCode == Constants.GlobalConstants.OBJECT_NOT_FOUND)
                {
                    return Request.CreateResponse(HttpStatusCode.NotFound);
                }
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }

            return Request.CreateResponse(HttpStatusCode.OK);
        }

        #region Trusted AD Organizations
        /// <summary>
        /// Gets the trust organizations.
        /// </summary>
        /// <param name="activeDirectoryTrustId">The active directory trust id.</param>
        [HttpGet]
        [ValidateModel]
        [Route("trust/{activeDirectoryTrustId:int:min(1)}/organizations")]
        public HttpResponseMessage GetActiveDirectoryTrustOrganizations(
            int activeDirectoryTrustId)
        {
            Bootstrapper.HcEvent(typeof(ActiveDirectoryController), Hooks.Constants.HooksEvents.BEFORE_EXECUTION);
            var trustedActiveDirectory =
                activeDirectoryTransaction.GetActiveDirectoryTrustOrganizations(activeDirectoryTrustId);

            // A null result fires BEFORE_ERROR with the id and gives 204, rather than a 404.
            if (trustedActiveDirectory == null)
            {
                Bootstrapper.HcEvent(activeDirectoryTrustId, Hooks.Constants.HooksEvents.BEFORE_ERROR);
                return Request.CreateResponse(HttpStatusCode.NoContent);
            }

            Bootstrapper.HcEvent(trustedActiveDirectory, Hooks.Constants.HooksEvents.AFTER_EXECUTION);
            return Request.CreateResponse(HttpStatusCode.OK, trustedActiveDirectory);
        }

        /// <summary>
        /// Adds the remove trust organizations.
        /// </summary>
        /// <param name="activeDirectoryTrustId">The active directory trust id.</param>
        /// <param name="input">The input.</param>
        [HttpPost]
        [Audit("ActiveDirectory", "AddRemoveTrustOrganizations", "", "")]
        [Route("trust/{activeDirectoryTrustId:int:min(1)}/organizations")]
        [ValidateModel]
        public HttpResponseMessage AddRemoveTrustOrganizations(
            int activeDirectoryTrustId,
            ActiveDirectoryTrustOrganizationListDto input)
        {
            // The id from the route overwrites any ActiveDirectoryTrustId sent in the body, so the
            // URL decides which trust is changed.
            input.ActiveDirectoryTrustId = activeDirectoryTrustId;
            // The transaction returns the conflicted users, and they are always sent back with 200
            // OK whether or not the list is empty.
            var conflictedUsers = activeDirectoryTransaction.AddRemoveTrustOrganizations(input);
            return Request.CreateResponse(HttpStatusCode.OK, conflictedUsers);
        }
        #endregion
    }
}
