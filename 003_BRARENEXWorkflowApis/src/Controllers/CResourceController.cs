using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.CResource;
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
            input.OwnerId = IsHost ? input.OwnerId : ApiUserOwnerId;

            var hcHolding = _cResourceTransaction.SetupHoldingForCRes(input.OwnerId, 0);

            var provider = GetAndCheckProvider(input.OwnerId, 0, input.Provider, "owner");

            var cresourceId = CresTransaction.AddCResource(CResourceMapper.ToModel(input, provider), ApiUserId, IsHost, hcHolding);
            return Request.CreateResponse(HttpStatusCode.OK, cresourceId);
        }

        [Route("{cResourceId:int:min(1)}")]
        [Audit("CResource", "UpdateCResource", "", "input.DisplayName")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage UpdateCResource(int cResourceId, UpdateCResourceDto input)
        {

            input.OwnerId = IsHost ? input.OwnerId : ApiUserOwnerId;

            bool isAllowed = _userPermTransaction.IsUpdateAllowed(new CResourceDto { OwnerId = input.OwnerId }, ConditionalApiUserId);

            if (!isAllowed)
            {
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, ValidationMessages.NotAllowed);
            }

            var provider = GetAndCheckProvider(input.OwnerId, cResourceId, input.Provider, "owner");

            var flag = _cResourceTransaction.UpdateCres(CResourceMapper.UpdateModel(input, cResourceId, provider)) != null;

            return flag
                ? Request.CreateResponse(HttpStatusCode.OK)
                : Request.CreateErrorResponse(HttpStatusCode.BadRequest, ValidationMessages.NotUpdated);
        }


        [Route("{cResourceId:int:min(0)}", Name = "GetCResourceDetails")]
        [HttpGet]
        public HttpResponseMessage GetCResourceDetails(int cResourceId)
        {
            var result = _cResourceTransaction.GetDetailById(cResourceId);
            if (result == null) return Request.CreateResponse(HttpStatusCode.NotFound, ValidationMessages.NotFound);
            if (!IsHost && result.OwnerId != ApiUserOwnerId) return Request.CreateResponse(HttpStatusCode.NotFound, ValidationMessages.NotFound);
            if (result.Providers == null)
            {
                result.Providers = ProviderTransaction.GetProviders(result.OwnerId).ToArray();

            }
            return Request.CreateResponse(HttpStatusCode.OK, result);
        }



        [Route("{cResourceId:int:min(1)}")]
        [HttpDelete]
        [Audit("CRess", "DeleteCRes", "cResourceId","")]
        public HttpResponseMessage DeleteCResource(int cResourceId)
        {
            var result = _cResourceTransaction.Delete(cResourceId, ConditionalApiUserId);

            return result != null
            ? Request.CreateResponse(HttpStatusCode.OK, true)
            : Request.CreateErrorResponse(HttpStatusCode.BadRequest, "Unable to delete");
        }

        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllCResources([FromUri] CResourceSearchDto searchDto)
        {
            var userId = IsHost ? searchDto.OwnerId : ApiUserOwnerId;

            searchDto.OwnerId = userId;

            var result = _cResourceTransaction.GetPaged(searchDto);

            return Request.CreateResponse(HttpStatusCode.OK, result);
        }

    }
}
