/*
 * Serves the add-on resource API under the "addons" prefix, plus absolute routes for base OS types
 * and VM settings. Most actions take the caller's owner or user id from BaseController
 * (ApiUserOwnerId, ApiUserId) and either stamp it onto the request DTO or pass it to an injected
 * transaction. The action then calls that transaction and turns a null or unsuccessful result into
 * a status code through GetResponse. Route constraints such as int:min(1) reject bad ids before an
 * action runs, and ValidateRights on the class covers every action.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Resource;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Routes that start with "~/" skip this prefix, so the base OS type and VM settings actions
    /// live outside "/addons".
    /// </summary>
    [RoutePrefix("addons")]
    [ValidateRights]
    public class ResourceController : BaseController
    {
        #region CTOR

        /// <summary>
        /// Handles add-on CRUD, component property lookups, base OS type operations and the VM
        /// settings lists.
        /// </summary>
        private readonly IResourceTransaction _resourceTrans;
        private readonly IUserPermissionsTransaction _userPermTrans;
        /// <summary>
        /// Called only from GetItemRecurringDurations.
        /// </summary>
        private readonly IItemRecurringDurationsTransaction _itemRecurringDurationsTrans;
        /// <summary>
        /// Called only from GetRecurringDurationList.
        /// </summary>
        private readonly IRecurringDurationsTransaction _recurringDurationsTrans;
        private readonly IServersTransaction _ServerTrans;
        /// <summary>
        /// Stores the five injected dependencies as given, without null checks.
        /// </summary>
        public ResourceController(IResourceTransaction resTransaction
            , IUserPermissionsTransaction userPermTransaction
            , IItemRecurringDurationsTransaction itemRecurringDurationsTransaction
            , IRecurringDurationsTransaction recurringDurationsTransaction
            ,IServersTransaction serversTransaction)
        {
            _resourceTrans = resTransaction;
            _userPermTrans = userPermTransaction;
            _itemRecurringDurationsTrans = itemRecurringDurationsTransaction;
            _recurringDurationsTrans = recurringDurationsTransaction;
            _ServerTrans = serversTransaction;
        }
        #endregion

        #region ENDPOINTS

        [Route("")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetAllResources([FromUri]ResourceSearchDto searchDto)
        {
            // A default DTO is substituted when nothing was bound from the query string, so
            // OwnerId can still be set.
            searchDto = searchDto ?? new ResourceSearchDto();
            // Overwrites any owner id supplied in the query string, so the search is limited to
            // the caller's owner.
            searchDto.OwnerId = ApiUserOwnerId;
            var result = _resourceTrans.GetAllResources(searchDto);
            // A null or empty result still returns 200 with an empty Resources list instead of
            // 404, so clients get the same response shape either way.
            if (result == null || !result.Resources.Any())
                return GetResponse(HttpStatusCode.OK, new ResourcesDto { Resources = new List<ResourceDto>() });

            return GetResponse(HttpStatusCode.OK, result);
        }

        [Route("")]
        [ValidateModel]
        [HttpPost]
        [Audit("Resources", "AddResource", "", "ResourceId")]
        public HttpResponseMessage AddResource(AddUpdateResourceDto input)
        {
            // Owner and user ids come from the authenticated caller and replace any values in the
            // body.
            input.OwnerId = ApiUserOwnerId;
            input.ApiUserId = ApiUserId;
            var result = _resourceTrans.AddResource(input);
            // A null result or IsSuccess false gives 400 with no body.
            if (result == null || !result.IsSuccess)
                return GetResponse(HttpStatusCode.BadRequest);

            return GetResponse(HttpStatusCode.OK, result);
        }

        [Route("{addonId:int:min(1)}")]
        [ValidateModel]
        [Audit("Resources", "UpdateResource", "addonId", "")]
        [HttpPut]
        public HttpResponseMessage UpdateResource(int addonId, AddUpdateResourceDto input)
        {
            if (addonId < 0)
                return GetResponse(HttpStatusCode.BadRequest, new { message = "Please provide a valid resource id." });

            // The id from the route replaces any ResourceId sent in the body.
            input.ResourceId = addonId;
            input.OwnerId = ApiUserOwnerId;
            input.ApiUserId = ApiUserId;
            var result = _resourceTrans.UpdateResource(input);
            if (result == null || !result.IsSuccess)
                return GetResponse(HttpStatusCode.BadRequest);

            return GetResponse(HttpStatusCode.OK, result);
        }

        [Audit("Resources", "DeleteResource", "addonId", "")]
        [Route("{addonId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteResource(int addonId)
        {
            if (addonId < 0)
                return GetResponse(HttpStatusCode.BadRequest, new { message = "Please provide a valid resource id." });

            // Only the IsSuccess flag is kept, and it is echoed back as "result" next to the
            // message.
            var result = _resourceTrans.DeleteResource(addonId, ApiUserId).IsSuccess;
            if (!result)
                return GetResponse(HttpStatusCode.BadRequest);

            return GetResponse(HttpStatusCode.OK, new { result, Message = "Resource deleted" });
        }

        /// <summary>
        /// Named so the route can be used for link generation.
        /// </summary>
        [Route("{addonId:int:min(1)}", Name = "GetResourceDetails")]
        [HttpGet]
        public HttpResponseMessage GetResourceDetails(int addonId, [FromUri]ResourceSearchDto searchDto)
        {
            if (addonId <= 0)
                return GetResponse(HttpStatusCode.BadRequest, new { message = "Please provide a valid resource id." });

            // Of the search parameters bound from the query string, only IsComposite is passed to
            // the transaction here.
            var result = _resourceTrans.GetResourceDetails(addonId, ApiUserOwnerId, searchDto != null && searchDto.IsComposite);
            // Null means no resource with this id was found for the caller's owner, so the action
            // returns 404.
            if (result == null)
                return GetResponse(HttpStatusCode.NotFound, new { message = "No matching resource found" });

            return GetResponse(HttpStatusCode.OK, result);
        }

        /// <summary>
        /// Despite its name, this action returns the property list of any component named in the
        /// path, filtered by the optional query parameters.
        /// </summary>
        [Route("components/{componentName}/properties")]
        [HttpGet]
        public HttpResponseMessage GetBaseOsTypes(string componentName, [FromUri] BaseOsSearchDto searchDto)
        {
            if (string.IsNullOrWhiteSpace(componentName))
                return GetResponse(HttpStatusCode.BadRequest, new { message = "Please provide a valid component name." });

            searchDto = searchDto ?? new BaseOsSearchDto();
            // The path segment replaces any ResourceComponentName given in the query string.
            searchDto.ResourceComponentName = componentName;
            var virtualMachines = _resourceTrans.GetAllResourceComponentProps(searchDto);
            // Only null gives 404; an empty non-null result is returned as 200.
            if (virtualMachines == null)
                return GetResponse(HttpStatusCode.NotFound, new { message = "No matching component found" });

            return GetResponse(HttpStatusCode.OK, virtualMachines);
        }

        [HttpGet]
        [Route("{sourceItemId:int:min(1)}/recurring-durations")]
        public HttpResponseMessage GetItemRecurringDurations(int sourceItemId)
        {
            // The route segment carries the add-on id and is bound to sourceItemId from the path.
            if (sourceItemId < 0)
                return GetResponse(HttpStatusCode.BadRequest, new { message = "Please provide a valid resource id." });

            // The item type is always the add-on's.
            var result = _itemRecurringDurationsTrans.GetItemRecurringDurations(sourceItemId, "addon", ApiUserOwnerId);
            if (result == null)
                return GetResponse(HttpStatusCode.NotFound, new { message = "No matching recurring duration found" });

            return GetResponse(HttpStatusCode.OK, result);
        }

        [HttpGet]
        [Route("recurring-durations")]
        public HttpResponseMessage GetRecurringDurationList()
        {
            // Scoped to the caller's owner with the item type "item"; the list is wrapped in an
            // object under "result".
            var result = _recurringDurationsTrans.GetRecurringDurationList(ApiUserOwnerId, "item");
            if (result == null)
                return GetResponse(HttpStatusCode.NotFound, new { message = "No matching recurring durations found" });

            return GetResponse(HttpStatusCode.OK, new { result });
        }

        /// <summary>
        /// Get the list of available Os Types on the environment
        /// </summary>
        /// <returns>Returns the list of Os Types </returns>
        [Route("~/virtualization/base-os-types")]
        [HttpGet]
        public HttpResponseMessage GetAllBaseOsTypes()
        {
            var result = _resourceTrans.GetBaseOsTypesList();
            // When there are no types, the response is an empty JSON array rather than the usual
            // result object.
            if (result == null || !result.BaseOsTypes.Any())
                return GetResponse(HttpStatusCode.OK, new List<IList<object>>());

            return GetResponse(HttpStatusCode.OK, result);
        }

        /// <summary>
        /// Get details of a single os type
        /// </summary>
        [HttpGet]
        [Route("~/virtualization/base-os-types/{baseOsTypeId:int:min(1)}", Name = "GetBaseOsTypeDetails")]
        public HttpResponseMessage GetBaseOsTypeDetails(int baseOsTypeId)
        {
            // ValidateArguments comes from BaseController; any non-blank message stops the request
            // with 400.
            var validationMessage = ValidateArguments();
            if (!string.IsNullOrWhiteSpace(validationMessage))
                return GetResponse(HttpStatusCode.BadRequest, new { Message = validationMessage });

            var result = _resourceTrans.GetBaseOsTypeDetails(baseOsTypeId);
            if (result == null)
                return GetResponse(HttpStatusCode.NotFound, new { message = "No matching base os type found" });

            return GetResponse(HttpStatusCode.OK, result);
        }

        [Route("~/virtualization/base-os-types/{baseOsTypeId:int:min(1)}/copy")]
        [HttpPost]
        public HttpResponseMessage CopyBaseOsType(int baseOsTypeId)
        {
            if (baseOsTypeId <= 0)
                return GetResponse(HttpStatusCode.BadRequest, new { message = "Please provide a valid base os type id." });

            // Copy, edit and enable-disable all go through AddUpdateBaseOsType; here the DTO
            // carries only the id, and the string "copy" tells the transaction which operation to
            // run.
            var result = _resourceTrans.AddUpdateBaseOsType(new BaseOsTypeDto { ResourceComponentPropId = baseOsTypeId }, "copy");
            if (result == null)
                return GetResponse(HttpStatusCode.NotFound, new { message = "Unable to copy data, please try again." });

            return GetResponse(HttpStatusCode.OK, result);
        }

        [Route("~/virtualization/base-os-types/{baseOsTypeId:int:min(1)}")]
        [HttpPut]
        public HttpResponseMessage EditBaseOsType(int baseOsTypeId, BaseOsTypeDto input)
        {
            if (baseOsTypeId <= 0)
                return GetResponse(HttpStatusCode.BadRequest, new { message = "Please provide a valid base os type id." });

            // The id from the route replaces any id in the body; no mode string is passed, unlike
            // copy and enable-disable.
            input.ResourceComponentPropId = baseOsTypeId;
            var result = _resourceTrans.AddUpdateBaseOsType(input);
            if (result == null)
                return GetResponse(HttpStatusCode.NotFound, new { message = "Unable to edit data, please try again." });

            return GetResponse(HttpStatusCode.OK, result);
        }

        [Route("~/virtualization/base-os-types/{baseOsTypeId:int:min(1)}/enable-disable")]
        [HttpPost]
        public HttpResponseMessage EnableDisableBaseOsType(int baseOsTypeId)
        {
            if (baseOsTypeId <= 0)
                return GetResponse(HttpStatusCode.BadRequest, new { message = "Please provide a valid base os type id." });

            // No body is read; the transaction gets only the id and the mode "enable-disable".
            var result = _resourceTrans.AddUpdateBaseOsType(new BaseOsTypeDto { ResourceComponentPropId = baseOsTypeId }, "enable-disable");
            if (result == null)
                return GetResponse(HttpStatusCode.NotFound, new { message = "Unable to edit data, please try again." });

            return GetResponse(HttpStatusCode.OK, result);
        }

        [Route("~/virtualization/base-os-types/{baseOsTypeId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteBaseOsType(int baseOsTypeId)
        {
            if (baseOsTypeId <= 0)
                return GetResponse(HttpStatusCode.BadRequest, new { message = "Please provide a valid base os type id." });

            // Passes the calling user's id along with the type id; null gives 404, and any other
            // result is wrapped under "result".
            var result = _resourceTrans.DeleteBaseOsType(baseOsTypeId, ApiUserId);
            if (result == null)
                return GetResponse(HttpStatusCode.NotFound, new { message = "Unable to delete data, please try again." });

            return GetResponse(HttpStatusCode.OK, new { result });
        }

        /// <summary>
        /// Get settings for adding new vm
        /// </summary>
        /// <param name="userid">Who is getting listed</param>
        [Route("~/virtualization/vm-settings-for-add/{userid:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetSettingsForAddingVm(int userid)
        {
            // The user comes from the route, not from the caller's identity; the list is returned
            // under "list" without a null check.
            var availableSettings = _resourceTrans.GetSettingsForAddingVm(userid);
            return GetResponse(HttpStatusCode.OK, new { list = availableSettings });
        }

        /// <summary>
        /// Get settings for adding new vm for azure
        /// </summary>
        /// <param name="organizationid">Where is getting listed</param>
        /// <param name="userid">Who is getting listed</param>
        [Route("~/office365/{organizationid:int:min(0)}/azure/vm-settings-for-add/{userid:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetAzureSettingsForAddingVm(int organizationid, int userid)
        {
            // The arguments go in the order userid then organizationid, the reverse of the route
            // order; the min(0) constraint lets organization id 0 through.
            var availableSettings = _resourceTrans.GetAzureSettingsForAddingVm(userid, organizationid);
            return GetResponse(HttpStatusCode.OK, new { list = availableSettings });
        }


        /// <summary>
        /// Get settings for adding new vm for amazon
        /// </summary>
        /// <param name="userid">Who is getting listed</param>
        [Route("~/amazon/vm-settings-for-add/{userid:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetAmazonSettingsForAddingVm(int userid)
        {
            // Same pattern as the other VM settings actions, for the user named in the route.
            var availableSettings = _resourceTrans.GetAmazonSettingsForAddingVm(userid);
            return GetResponse(HttpStatusCode.OK, new { list = availableSettings });
        }
        #endregion
    }
}
