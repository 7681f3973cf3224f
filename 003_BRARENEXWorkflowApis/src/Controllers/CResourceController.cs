/*
 * Manages composite resources over HTTP, handing each request to the composite-resource
 * transaction once the account it acts in is fixed. A caller whose owner is the host (owner id 1)
 * may name any owner; any other caller is held to its own owner id. Adds and updates settle the
 * provider name through GetAndCheckProvider and stamp the caller's user id on the input.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.CResource;
using BRARENEX.Workflow.Apis.Models.Providers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("composite-resources")]
    [ValidateRights]
    public class CResourceController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly ICResourceTransaction _cResourceTransaction;

        public CResourceController(ICResourceTransaction icResourceTransaction, IUserPermissionsTransaction userPermTransaction)
        {
            _cResourceTransaction = icResourceTransaction;
            _userPermTransaction = userPermTransaction;
        }

        [Route("")]
        [ValidateModel]
        [Audit("CResource", "AddCResource", "", "input.DisplayName")]
        [HttpPost]
        public HttpResponseMessage AddCResource(CResourceDto input)
        {
            // For the host the owner in the input stands; anyone else is held to its own account,
            // e.g. a caller of owner 7 posting OwnerId 3 adds under 7.
            input.OwnerId = IsHost ? input.OwnerId : ApiUserOwnerId;

            var hcHolding = _cResourceTransaction.SetupHoldingForCRes(input.OwnerId, 0);

            // With role "owner" a non-host's provider name is always replaced by HCAutoProvider
            // before the lookup, and for the host an empty name becomes HCAutoProvider.
            input.ProviderName = GetAndCheckProvider(input.OwnerId, 0, input.ProviderName, "owner");
            input.ApiUserId = ApiUserId;

            var cresourceId = _cResourceTransaction.AddCResource(input);
            return Request.CreateResponse(HttpStatusCode.OK, cresourceId);
        }

        [Route("{cResourceId:int:min(1)}")]
        [Audit("CResource", "UpdateCResource", "", "input.DisplayName")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage UpdateCResource(int cResourceId, UpdateCResourceDto input)
        {

            input.OwnerId = IsHost ? input.OwnerId : ApiUserOwnerId;

            // For the host the conditional user id is 0, so the check runs with 0 for the host and
            // with the caller's id otherwise; a refusal answers 400 before anything is changed.
            bool isAllowed = _userPermTransaction.ValidateRights(ConditionalApiUserId, input.OwnerId);

            if (!isAllowed)
            {
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, ValidationMessages.NotAllowed);
            }

            input.ProviderName = GetAndCheckProvider(input.OwnerId, cResourceId, input.ProviderName, "owner");
            // The id comes from the route, overwriting any id in the body.
            input.CompositeResourceId = cResourceId;
            input.ApiUserId = ApiUserId;

            var updated = _cResourceTransaction.UpdateCResource(input);
            // A null result counts as a failure and is answered 400, like an unsuccessful one.
            var flag = updated != null && updated.IsSuccess;

            return flag
                ? Request.CreateResponse(HttpStatusCode.OK)
                : Request.CreateErrorResponse(HttpStatusCode.BadRequest, ValidationMessages.NotUpdated);
        }


        /// <summary>
        /// Unlike the update and delete routes, this one accepts id 0, which reaches the
        /// transaction.
        /// </summary>
        [Route("{cResourceId:int:min(0)}", Name = "GetCResourceDetails")]
        [HttpGet]
        public HttpResponseMessage GetCResourceDetails(int cResourceId)
        {
            var result = _cResourceTransaction.GetCResourceDetails(cResourceId);
            if (result == null) return Request.CreateResponse(HttpStatusCode.NotFound, ValidationMessages.NotFound);
            // A resource of another account gets the same 404 as a missing one.
            if (!IsHost && result.OwnerId != ApiUserOwnerId) return Request.CreateResponse(HttpStatusCode.NotFound, ValidationMessages.NotFound);
            if (result.Providers == null)
            {
                // When no providers are set, the provider types of the resource's own owner fill
                // the list.
                result.Providers = ProviderTransaction.GetProviderTypes(new ProviderSearchDto { OwnerId = result.OwnerId }).ProviderTypes.ToArray();

            }
            return Request.CreateResponse(HttpStatusCode.OK, result);
        }



        [Route("{cResourceId:int:min(1)}")]
        [HttpDelete]
        [Audit("CRess", "DeleteCRes", "cResourceId","")]
        public HttpResponseMessage DeleteCResource(int cResourceId)
        {
            // The caller's user id goes with the resource id; a successful result answers 200 with
            // true, a null or failed one 400.
            var result = _cResourceTransaction.DeleteCResource(cResourceId, ApiUserId);

            return result != null && result.IsSuccess
            ? Request.CreateResponse(HttpStatusCode.OK, true)
            : Request.CreateErrorResponse(HttpStatusCode.BadRequest, "Unable to delete");
        }

        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllCResources([FromUri] CResourceSearchDto searchDto)
        {
            // a list asked for with no query string binds no search
            searchDto = searchDto ?? new CResourceSearchDto();
            // The host searches under whatever owner the query gives; others always search their
            // own account.
            var userId = IsHost ? searchDto.OwnerId : ApiUserOwnerId;

            searchDto.OwnerId = userId;

            var result = _cResourceTransaction.GetAllCResources(searchDto);

            return Request.CreateResponse(HttpStatusCode.OK, result);
        }

    }
}
