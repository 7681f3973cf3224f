using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common.Attributes;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Controllers.Base;
using BRARENEX.Web.Models.RemoteControl.CmdModels;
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
            _serverService = new WebServerServiceClient(BaseModel, Db);
        }

        public JsonResult GetServerWebsites(string serverId)
        {
            var websites = _serverService.GetServerWebsites(serverId);

            // Each website becomes an option whose id is WebsiteId, whose label is Domain, and
            // whose description rides along as custom-add-data.
            var result = Json(websites.Select(role => new AyncComboboxDataOptionModel
            {
                DataColumn = new List<KeyValuePair<string, object>>
                {
                    new KeyValuePair<string, object>("custom-add-data", role.Description)
                },
                ItemId = role.WebsiteId,
                ItemName = role.Domain
            }), JsonRequestBehavior.AllowGet);

            return result;
        }

        public PartialViewResult GetServerGarvarenCheckboxList(string ipLessDomainGarvaren, string serverId)
        {
            // Materialised once so the optional filter and the view enumerate the same list.
            var garvaren = _serverService.GetServerGarvaren(serverId).ToList();
            if (!string.IsNullOrEmpty(ipLessDomainGarvaren))
            {
                // Contains here is a substring test on one string, so an address is dropped
                // whenever its text appears anywhere in ipLessDomainGarvaren, including inside a longer
                // address. Null or empty keeps every address.
                garvaren = garvaren.Where(item => !ipLessDomainGarvaren.Contains(item.IpAddress)).ToList();
            }

            return PartialView(garvaren);
        }


        public JsonResult GetDomainControllers(string serverId)
        {
            var roles = _serverService.GetDomainControllers(serverId);

            var anyDcFound = false;
            var result = Json(roles.Select(role =>
            {
                var item = new AyncComboboxDataOptionModel();

                // A null role or the none placeholder still produces an option, but an empty one,
                // so the JSON array keeps one entry per returned role.
                if (role != null && role.Id != DomainControllerModel.NoneDomianControllerId)
                {
                    anyDcFound = true;
                    item = new AyncComboboxDataOptionModel
                    {
                        DataColumn = new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>("custom-add-data", role.Host)
                        },
                        ItemId = role.Volume,
                        ItemName = role.Host
                    };
                }

                return item;
            }), JsonRequestBehavior.AllowGet);

            return result;
        }
    }
}
