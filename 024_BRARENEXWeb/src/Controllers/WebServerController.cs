using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session lets these lookups run alongside other requests from the same session
    /// without waiting on the session lock, but nothing here may write to the session.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class WebServerController : BaseController
    {
        private readonly WebServerServiceClient _serverService;

        public WebServerController()
        {
            _serverService = new WebServerServiceClient();
        }

        public JsonResult GetServerWebsites(string serverId)
        {
            var websites = _serverService.GetServerWebsites(serverId);

            // Each website becomes an option whose value and label are its name.
            var result = Json(websites.Select(role => new AyncComboboxDataOptionModel
            {
                DisplayName = role.WebsiteName,
                Value = role.WebsiteName
            }), JsonRequestBehavior.AllowGet);

            return result;
        }

        public PartialViewResult GetServerGarvarenCheckboxList(string ipLessDomainGarvaren, string serverId)
        {
            // Materialised once so the optional filter and the view enumerate the same list.
            var ipAddresses = _serverService.GetServerGarvaren(serverId).ToList();
            if (!string.IsNullOrEmpty(ipLessDomainGarvaren))
            {
                // Contains here is a substring test on one string, so an address is dropped
                // whenever its text appears anywhere in ipLessDomainGarvaren, including inside a longer
                // address. Null or empty keeps every address.
                ipAddresses = ipAddresses.Where(item => !ipLessDomainGarvaren.Contains(item.IpAddress)).ToList();
            }

            return PartialView(ipAddresses);
        }


        public JsonResult GetDomainControllers(string serverId)
        {
            var roles = _serverService.GetDomainControllers(serverId);

            var anyDcFound = false;
            var result = Json(roles.Select(role =>
            {
                var item = new AyncComboboxDataOptionModel();

                // A null or nameless entry still produces an option, but an empty one, so the JSON
                // array keeps one entry per returned domain controller.
                if (role != null && !string.IsNullOrEmpty(role.Name))
                {
                    anyDcFound = true;
                    item = new AyncComboboxDataOptionModel
                    {
                        DisplayName = role.Name,
                        Value = role.Name
                    };
                }

                return item;
            }), JsonRequestBehavior.AllowGet);

            return result;
        }
    }
}
