using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Enums;
using BRARENEX.Workflow.Apis.Extensions;
using System.Web.UI;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.ControlServers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;


namespace BRARENEX.Workflow.Apis.Controllers
{
	///<summary>
	/// Control Servers Api Controller	
	///</summary>
	[RoutePrefix("control-servers")]
	[ValidateRights]
	public class ControlServersController : BaseController
	{
		private readonly IControlServersTransaction _controlserversTransaction;
		private readonly IServerResourcesReportTransaction _reportTransaction;
		private readonly IUserPermissionsTransaction _userPermTransaction;
		private readonly IEndpointsTransaction _endpointTransaction;

		///<summary>
		/// Controller Construction 
		/// <param name="controlserversTransaction"></param>
		/// <param name="userPermTransaction"></param>
		/// <param name="endpointTransaction"></param>
		///</summary>
		public ControlServersController(IControlServersTransaction controlserversTransaction, IUserPermissionsTransaction userPermTransaction, IEndpointsTransaction endpointTransaction)
		{
			_controlserversTransaction = controlserversTransaction;
			_userPermTransaction = userPermTransaction;
			_endpointTransaction = endpointTransaction;
		}

		/// <summary>
		/// Add Control Server 
		/// </summary>
		/// <param name="input">ControlServerDto</param>
		/// <response code="200">OK</response>
		/// <response code="403">User has no rights for service</response>  
		[HttpPost]
		[Route("")]
		[ValidateModel]
		[Audit("ControlServers", "AddControlServer", "", "input.SystemName")]
		public HttpResponseMessage AddControlServer(ControlServerDto input)
		{
			ApiServices.ValidateUserRights(Enums.eFeatures.ControlServers.ToDescriptionString(), Enums.eActions.ControlServersWrite.ToDescriptionString());

			ApiServices.ValidateUserAccessDataRights(
				Enums.eFeatures.ControlServers.ToDescriptionString(),
				Enums.eActions.ControlServersWrite.ToDescriptionString(),
				Enums.eResellerOptionName.ControlServerCountPerReseller.ToDescriptionString(), input.ResellerId);

			// create the control server 
			var controlServer = _controlserversTransaction.AddUpdateControlServer(input).MapTo<ControlServerDto>();
			return Request.CreateResponse(HttpStatusCode.OK, controlServer);
		}


		/// <summary>
		/// Returns Control Server details 
		/// </summary>
		/// <param name="controlserverId">Control Server ID</param>
		/// <response code="200">OK</response>
		/// <response code="403">User has no rights for service</response>
		[HttpGet]
		[Route("{controlserverId:int:min(1)}", Name = "GetControlServerDetails")]
		public HttpResponseMessage GetControlServerDetails(int controlserverId)
		{
			ApiServices.ValidateUserRights(Enums.eFeatures.ControlServers.ToDescriptionString(), Enums.eActions.ControlServersRead.ToDescriptionString());
			ApiServices.ValidateUserAccessRights(Enums.eFeatures.ControlServers.ToDescriptionString(), Enums.eActions.ControlServersRead.ToDescriptionString(), controlserverId, Enums.eResourceType.ControlServers);
			ApiServices.ValidateResourceWithTenancy(AccessTokenDetails, Enums.eTenancyInterfaces.BusinessAssetManagement, x => x.ControlServers.Where(srv => srv.ID == controlserverId).FirstOrDefault());

			var controlserver = _controlserversTransaction.GetControlServerDetails(controlserverId).MapTo<ControlServerDto>();
			return Request.CreateResponse(HttpStatusCode.OK, controlserver);
		}


		/// <summary>
		/// Returns list of control servers based on the specified search criteria
		/// </summary>
		/// <param name="searchDto"></param>
		/// <response code="200">OK</response>
		/// <response code="403">User has no rights for service</response>
		[HttpGet]
		[Route("", Name = "GetAllControlServers")]
		public HttpResponseMessage GetAllControlServers([FromUri]ControlServersSearchDto searchDto)
		{
			ApiServices.ValidateUserRights(Enums.eFeatures.ControlServers.ToDescriptionString(), Enums.eActions.ControlServersRead.ToDescriptionString());

			ApiServices.ValidateUserAccessRights(
				Enums.eFeatures.ControlServers.ToDescriptionString(),
				Enums.eActions.ControlServersRead.ToDescriptionString());

			var controlservers = _controlserversTransaction.GetAllControlServers(searchDto).MapTo<ControlServersDto>();
			return Request.CreateResponse(HttpStatusCode.OK, controlservers);
		}

		/// <summary>
		/// Updates control server credentials
		/// </summary>
		/// <param name="controlserverId">control Server ID</param>
		/// <param name="credentialsUpdate">Control server update credentials</param>
		/// <response code="200">OK</response>
		/// <response code="403">User has no rights for service</response>
		[HttpPut]
		[Route("{controlserverId:int:min(1)}/credential")]
		[Audit("ControlServers", "UpdateControlServerCredentials", "", "controlserverId")]
		[ValidateModel]
		public HttpResponseMessage UpdateControlServerCredentials(int controlserverId, ControlServerCredentialsUpdateDto credentialsUpdate)
		{
			ApiServices.ValidateUserRights(Enums.eFeatures.ControlServers.ToDescriptionString(), Enums.eActions.ControlServersWrite.ToDescriptionString());
			ApiServices.ValidateUserAccessRights(Enums.eFeatures.ControlServers.ToDescriptionString(), Enums.eActions.ControlServersWrite.ToDescriptionString(), controlserverId, Enums.eResourceType.ControlServers);
			var controlserver = _controlserversTransaction.UpdateControlServerCredentials(credentialsUpdate).MapTo<ControlServerDto>();
			return Request.CreateResponse(HttpStatusCode.OK, controlserver);
		}

		/// <summary>
		/// Updates control server details 
		/// </summary>
		/// <param name="controlserverId"></param>
		/// <param name="controlserverUpdate">ControlServer update details</param>
		/// <response code="200">OK</response>
		/// <response code="403">User has no rights for service</response>
		[HttpPut]
		[Route("{controlserverId:int:min(1)}")]
		[ValidateModel]
		[Audit("ControlServers", "UpdateControlServer", "", "controlserverId")]
		public HttpResponseMessage UpdateControlServer(int controlserverId, ControlServerUpdateDto controlserverUpdate)
		{
			ApiServices.ValidateUserRights(Enums.eFeatures.ControlServers.ToDescriptionString(), Enums.eActions.ControlServersWrite.ToDescriptionString());
			ApiServices.ValidateUserAccessRights(Enums.eFeatures.ControlServers.ToDescriptionString(), Enums.eActions.ControlServersWrite.ToDescriptionString(), controlserverId, Enums.eResourceType.ControlServers);
			var controlserver = _controlserversTransaction.UpdateControlServer(controlserverUpdate).MapTo<ControlServerDto>();
			return Request.CreateResponse(HttpStatusCode.OK, controlserver);
		}

		/// <summary>
		/// Deletes the control server (the panel's delete of a control server)
		/// </summary>
		/// <param name="controlserverId">Control Server ID</param>
		/// <response code="200">OK</response>
		/// <response code="403">User has no rights for service</response>
		[HttpDelete]
		[Route("{controlserverId:int:min(1)}")]
		[Audit("ControlServers", "DeleteControlServer", "", "controlserverId")]
		public HttpResponseMessage DeleteControlServer(int controlserverId)
		{
			ApiServices.ValidateUserRights(Enums.eFeatures.ControlServers.ToDescriptionString(), Enums.eActions.ControlServersWrite.ToDescriptionString());
			ApiServices.ValidateUserAccessRights(Enums.eFeatures.ControlServers.ToDescriptionString(), Enums.eActions.ControlServersWrite.ToDescriptionString(), controlserverId, Enums.eResourceType.ControlServers);
			return Request.CreateResponse(HttpStatusCode.OK, _controlserversTransaction.DeleteControlServer(controlserverId));
		}

		/// <summary>
		/// Returns list of provisioning servers based on the specified search criteria
		/// </summary>
		/// <param name="serversSearch"></param>
		/// <response code="200">OK</response>
		/// <response code="403">User has no rights for service</response> 
		[HttpGet]
		[Route("provisioning-servers", Name = "GetProvisioningServers")]
		public HttpResponseMessage GetProvisioningServers([FromUri]ProvisioningServersSearchDto serversSearch)
		{
			return Request.CreateResponse(HttpStatusCode.OK, _controlserversTransaction.GetProvisioningServers(serversSearch).MapTo<ProvisioningServersDto>());
		}
	}
}
