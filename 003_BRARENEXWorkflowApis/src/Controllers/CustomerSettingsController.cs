/*
 * Exposes HTTP endpoints under the customer-settings prefix that read and save dedicated-server
 * settings, keyed by user or by server, and load-balancer settings keyed by user. Each action puts
 * the route id into a settings DTO or passes it on directly, calls the customer-setting
 * transaction and wraps the result in an HTTP response. Only the by-server save picks its status
 * from the result; every other action answers 200.
 */
using AutoMapper;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Web.Models.CustomerSettings;
using BRARENEX.Common.Constants;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("customer-settings")]
    public class CustomerSettingsController : BaseController
    {
        private readonly ICustomerSettingTransaction _customerSettingTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IServersTransaction _serversTransaction;

        public CustomerSettingsController(ICustomerSettingTransaction customerSettingTransaction, IUserPermissionsTransaction userPermTransaction)
        {
            _customerSettingTransaction = customerSettingTransaction;
            _userPermTransaction = userPermTransaction;
        }

        [Route("{userId:int:min(1)}/dedicated-server/byuser")]
        [HttpPost]
        [Audit("CustomerSettings", "AddDedicatedServerSetting", "", "userId")]
        [ValidateModel]
        public HttpResponseMessage SaveDedicatedServerSettingByUser(int userId, DedicatedServerSettingsDto input)
        {
            // The route id overwrites any UserId sent in the body, so the setting is saved for the
            // user named in the URL, which the route constraint keeps at 1 or above.
            input.UserId = userId;
            return Request.CreateResponse(HttpStatusCode.OK, _customerSettingTransaction.SaveDedicatedServerSettingByUser(input));
        }

        [Route("{serverId:int:min(1)}/dedicated-server/byserver")]
        [HttpPost]
        [Audit("CustomerSettings", "AddDedicatedServerSetting", "", "serverId")]
        [ValidateModel]
        public HttpResponseMessage SaveDedicatedServerSettingByServer(int serverId, DedicatedServerSettingsDto input)
        {
            // As with the by-user save, the URL's server id wins over any ServerId in the body.
            input.ServerId = serverId;
            var saved = _customerSettingTransaction.SaveDedicatedServerSettingByServer(input);
            // A save whose IsSuccess is false is answered with 404 and the same result object as
            // the body, so the caller still receives its details.
            return Request.CreateResponse(saved.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.NotFound, saved);
        }

        [Route("{userId:int:min(1)}/dedicated-server/byuser")]
        [HttpGet]
        public HttpResponseMessage GetDedicatedServerSettingsByUser(int userId)
        {
            // Both dedicated-server reads share one lookup method; only UserId is set here, so the
            // DTO serves as a by-user filter.
            return Request.CreateResponse(HttpStatusCode.OK, _customerSettingTransaction.GetAllDedicatedServerSettings(new DedicatedServerSettingsDto { UserId = userId }));
        }

        [Route("{serverId:int:min(1)}/dedicated-server/byserver")]
        [HttpGet]
        public HttpResponseMessage GetDedicatedServerSettingsByServer(int serverId)
        {
            // Here only ServerId is set, so the same lookup filters by server instead of by user.
            return Request.CreateResponse(HttpStatusCode.OK, _customerSettingTransaction.GetAllDedicatedServerSettings(new DedicatedServerSettingsDto { ServerId = serverId }));
        }

        [Route("{userId:int:min(1)}/load-balancer-settings")]
        [HttpPost]
        [Audit("CustomerSettings", "AddLoadBalancerSetting", "", "input.UserId")]
        [ValidateModel]
        public HttpResponseMessage SaveLoadBalancerSetting(int userId, LoadBalancerSettingDto input)
        {
            // The route id replaces any UserId from the body before the setting is saved.
            input.UserId = userId;
            return Request.CreateResponse(HttpStatusCode.OK, _customerSettingTransaction.SaveLoadBalancerSetting(input));
        }

        [Route("{userId}/load-balancer-settings")]
        [HttpGet]
        public HttpResponseMessage GetLoadBalancerSettings(int userId)
        {
            return Request.CreateResponse(HttpStatusCode.OK, _customerSettingTransaction.GetLoadBalancerSettings(userId));
        }
    }
}
