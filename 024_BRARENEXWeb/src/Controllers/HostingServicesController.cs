/*
 * Supplies the hosting service list as JSON for an asynchronous combo box. The service client is
 * created once per controller instance. GetAllHostingServices maps each returned service to a
 * value/label pair (system name, display name) and passes the list through
 * UserHelper.MaskPasswords before returning it under hostingServices.
 */
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class HostingServicesController : Controller
    {
        private readonly HostingServicesServiceClient _hostingServicesServiceClient;

        public HostingServicesController()
        {
            _hostingServicesServiceClient = new HostingServicesServiceClient();
        }
        /// <summary>
        /// Get All Hosting Services
        /// </summary>
        /// <returns></returns>
        public JsonResult GetAllHostingServices()
        {
            var result = _hostingServicesServiceClient.GetHostingServices().HostingServices.Select(s => new AyncComboboxDataOptionModel
            {
                Value = s.SystemName,
                DisplayName = s.DisplayName
            });
            // AllowGet is required because MVC rejects JSON responses to GET requests by default.
            return Json(new { hostingServices = UserHelper.MaskPasswords(result.ToList(), false) }, JsonRequestBehavior.AllowGet);
        }
    }
}
