/*
 * Web API endpoints under virtualization/vlans for creating, updating, reading, listing and
 * deleting VLANs and for assigning VLANs to users or removing an assignment. Each action copies
 * route values, and where needed the caller's ApiUserId from BaseController, into the input, then
 * hands it to IVLANTransaction. The returned result decides the status: success always becomes
 * 200, and failure uses the status the transaction reported. The class-level ValidateRights filter
 * applies to every action here.
 */
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using NLog;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("virtualization/vlans")]
    public class VLANsController : BaseController
    {
        #region Private Properties

        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IVLANTransaction _vLANTransaction;
        #endregion

        #region Constructor

        public VLANsController(IVLANTransaction vLANTransaction,
            IUserPermissionsTransaction userPermTransaction)
        {
            _vLANTransaction = vLANTransaction;
            _userPermTransaction = userPermTransaction;
        }

        #endregion

        #region Add VLAN

        /// <summary>
        /// ValidateModel checks the bound VLANDto before the body runs; Audit records the call
        /// under the VLANs area.
        /// </summary>
        [ValidateModel]
        [Audit("VLANs", "AddVLAN", "", "userId")]
        [Route]
        [HttpPost]
        public HttpResponseMessage AddVLAN(VLANDto input)
        {
            // Overwrites any ApiUserId sent in the body with the caller id held by the base
            // controller.
            input.ApiUserId = ApiUserId;
            var result = _vLANTransaction.AddVLAN(input);
            // A successful result always answers 200 even if result.HttpStatus holds another code;
            // only failures pass the transaction's status through.
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.OK : result.HttpStatus, result);
        }

        #endregion

        #region Update VLAN

        [ValidateModel]
        [Audit("VLANs", "UpdateVLAN", "input.VLANId", "")]
        [Route("{vLANId:int:min(1)}")]
        [HttpPut]
        public HttpResponseMessage UpdateVLAN(int vLANId, VLANDto input)
        {
            // The id from the URL replaces any VLANId in the body, so the route decides which VLAN
            // is updated.
            input.VLANId = vLANId;
            input.ApiUserId = ApiUserId;
            var result = _vLANTransaction.UpdateVLAN(input);
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.OK : result.HttpStatus, result);
        }

        #endregion

        #region Get VLAN Details

        [Route("{vLANId:int:min(1)}", Name = "GetVLANDetails")]
        [HttpGet]
        public HttpResponseMessage GetVLANDetails(int vLANId)
        {
            var result = _vLANTransaction.GetVLANDetails(vLANId);
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.OK : result.HttpStatus, result);
        }

        #endregion

        #region Get VLAN list

        [Route]
        [HttpGet]
        public HttpResponseMessage GetAllVLANs([FromUri] VLANSearchDto searchDto)
        {
            // With no query parameters the bound search object can be null, so an empty
            // VLANSearchDto is passed instead.
            var result = _vLANTransaction.GetAllVLANs(searchDto ?? new VLANSearchDto());
            // Answers 200 regardless of the result's content, unlike the other actions.
            return ReturnStatus(HttpStatusCode.OK, result);
        }

        #endregion

        #region Delete VLAN

        [HttpDelete]
        [Audit("VLANs", "DeleteVLAN", "vLANId", "")]
        [Route("{vLANId:int:min(1)}")]
        public HttpResponseMessage DeleteVLAN(int vLanId)
        {
            // The caller id is passed as a separate argument here rather than set on a DTO.
            var result = _vLANTransaction.DeleteVLAN(ApiUserId, vLanId);
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.OK : result.HttpStatus, result);
        }

        #endregion

        #region Assign VLAN(s) to Users

        [Route("user/{userId:int:min(1)}")]
        [HttpPut]
        public HttpResponseMessage AssignVLANs2User(int userId, VLANSPublicPrivateDto input)
        {
            // The user id from the URL replaces any UserId in the body before the assignment is
            // made.
            input.UserId = userId;
            var result = _vLANTransaction.AssignVLANs2User(input);
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.OK : result.HttpStatus, result);
        }

        #endregion

        #region Delete Assigned VLAN to User

        [HttpDelete]
        [Audit("VLANs", "DeleteVLAN", "vLANId", "")]
        [Route("{vLANId:int:min(1)}/user/{userId:int:min(1)}")]
        public HttpResponseMessage DeleteAssignedVLAN(int vLANId, int userId)
        {
            // Only the two route ids are passed on; no caller id goes to the transaction.
            var result = _vLANTransaction.DeleteAssignedVLAN(vLANId, userId);
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.OK : result.HttpStatus, result);
        }

        #endregion
    }
}
