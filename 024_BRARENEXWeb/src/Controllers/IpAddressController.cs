/*
 * Lists, adds and deletes the panel's public and private IP addresses through one
 * IpAddressServiceClient created per controller instance. Both pools use the same back-end calls
 * and models and differ only by the IpType string each action writes onto the search or new model,
 * so any type posted to a list action is overwritten. Full pages load the first result set under
 * the List layout, and the List* actions return the partial view for later searches. Saves and
 * deletes answer through JsStatusMessage with a flag and a text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Virtualization;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// A read-only session lets parallel requests from one session run without waiting on the
    /// session lock.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class IpAddressController : BaseController
    {
        private readonly IpAddressServiceClient _ipAddressServiceClient;
        
        public IpAddressController()
        {
            _ipAddressServiceClient = new IpAddressServiceClient();
        }
        
        #region IpAddresses

        [LayoutInjecter(Layouts.List)]
        public ActionResult PrivateIpAddresses()
        {
            return View(_ipAddressServiceClient.GetAllIpAddresses(new IpAddressSearchModel { IpType = PrivateType }));
        }

        public PartialViewResult ListPrivateIpAddresses(IpAddressSearchModel ipAddressSearchDetail)
        {
            // A null bound model is replaced before IpType is set, which avoids a null reference.
            ipAddressSearchDetail = ipAddressSearchDetail ?? new IpAddressSearchModel();
            ipAddressSearchDetail.IpType = PrivateType;
            return PartialView(_ipAddressServiceClient.GetAllIpAddresses(ipAddressSearchDetail));
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult PublicIpAddresses()
        {
            return View(_ipAddressServiceClient.GetAllIpAddresses(new IpAddressSearchModel { IpType = PublicType }));
        }

        public PartialViewResult ListPublicIpAddresses(IpAddressSearchModel ipAddressSearchDetail)
        {
            ipAddressSearchDetail = ipAddressSearchDetail ?? new IpAddressSearchModel();
            ipAddressSearchDetail.IpType = PublicType;
            return PartialView(_ipAddressServiceClient.GetAllIpAddresses(ipAddressSearchDetail));
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddPublicIpAddress()
        {
            ViewBag.Servers = Servers();
            return View(new IpAddressModel { IpType = PublicType });
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddPrivateIpAddress()
        {
            ViewBag.Servers = Servers();
            // The private form reuses the public view, and the model's IpType alone tells the two
            // pools apart.
            return View("AddPublicIpAddress", new IpAddressModel { IpType = PrivateType });
        }

        [HttpPost]
        public ActionResult SaveIpAddress(IpAddressModel model)
        {
            if (!ModelState.IsValid)
            {
                // Field errors are joined with spaces into one status text.
                return JsStatusMessage(false, string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)));
            }
            var result = _ipAddressServiceClient.AddIpAddress(model);
            // Success requires a positive new id, so a null reply or an id of 0 is shown as
            // failure, with the back end's ErrorDesc preferred over the fixed text.
            return result != null && result.IpAddressId > 0
                ? JsStatusMessage(true, "The IP address was added.")
                : JsStatusMessage(false, result != null && !string.IsNullOrEmpty(result.ErrorDesc) ? result.ErrorDesc : "The IP address could not be added.");
        }

        public ActionResult DeleteIpAddress(int ipAddressId)
        {
            // A null reply counts as failure and gets the fixed message.
            var result = _ipAddressServiceClient.DeleteIpAddress(ipAddressId);
            // the back end sends no success flag: a refusal carries its error description
            return result != null && string.IsNullOrEmpty(result.ErrorDesc)
                ? JsStatusMessage(true, "The IP address was deleted.")
                : JsStatusMessage(false, result != null && !string.IsNullOrEmpty(result.ErrorDesc) ? result.ErrorDesc : "The IP address could not be deleted.");
        }

        /// <summary>
        /// The servers an address's pool can belong to.
        /// </summary>
        private static SelectList Servers()
        {
            var servers = new ServersServiceClient().GetAllServers(new Models.Servers.ServersSearchModel());
            // A null reply or server list gives an empty dropdown, with ServerId as value and
            // SystemNameWithIp as text.
            return new SelectList(servers == null || servers.Servers == null ? new List<Models.Servers.ServerModel>() : servers.Servers, "ServerId", "SystemNameWithIp");
        }

        /// <summary>
        /// The pools by the type the back end stores with each address.
        /// </summary>
        private const string PublicType = "Public";
        private const string PrivateType = "Private";
        #endregion
    }
}
