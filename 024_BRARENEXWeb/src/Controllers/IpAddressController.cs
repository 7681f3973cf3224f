using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Virtualization;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session lets requests from the same session run concurrently instead of queuing;
    /// actions here must not write session values.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class IpAddressController : BaseController
    {
        private readonly IpAddressServiceClient _ipAddressServiceClient;
        
        public IpAddressController()
        {

        }
        
        #region IpAddresses

        /// <summary>
        /// The list layout wraps the full page; the search grid loads separately through the
        /// matching partial action.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult PrivateIpAddresses()
        {
            return View();
        }

        public PartialViewResult ListPrivateIpAddresses(IpAddressSearchModel ipAddressSearchDetail)
        {
            return PartialView();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult PublicIpAddresses()
        {
            return View();
        }

        public PartialViewResult ListPublicIpAddresses(IpAddressSearchModel ipAddressSearchDetail)
        {
            return PartialView();
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddPublicIpAddress()
        {
            return PartialView();
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddPrivateIpAddress()
        {
            // Private addresses reuse the public add view, so that view has to serve both kinds.
            return PartialView("AddPublicIpAddress");
        }

        /// <summary>
        /// Accepts POST only, so a link or plain GET cannot trigger a save.
        /// </summary>
        [HttpPost]
        public ActionResult SaveIpAddress(IpAddressModel model)
        {
            return null;
        }

        public ActionResult DeleteIpAddress(int ipAddressId)
        {
            return null;
        } 
        #endregion
    }
}
