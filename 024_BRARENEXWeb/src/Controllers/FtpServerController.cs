/*
 * Answers a request with a JSON list of combobox options naming the FTP sites on one server,
 * fetched through the FTP server service client; each site name serves as both label and value,
 * and session state is only read.
 */
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;

namespace BRARENEX.Web.Controllers
{
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class FtpServerController : BaseController
    {
        private readonly FtpServerServiceClient _ftpServerServiceClient;

        public FtpServerController()
        {
            _ftpServerServiceClient = new FtpServerServiceClient();
        }

        public JsonResult GetFtpServerWebsites(string ftpServerType, string serverId)
        {
            // A serverId that is not a plain integer makes int.Parse throw, so the request fails
            // instead of returning an empty list.
            var roles = _ftpServerServiceClient.GetFtpServerSites(new FtpSiteModel {
                FtpServerType = HttpUtility.UrlPathEncode(ftpServerType),
                ServerId = int.Parse(HttpUtility.UrlPathEncode(serverId)) }).FtpSites.Select(r => new AyncComboboxDataOptionModel {
                    DisplayName = r.SiteName,
                    Value = r.SiteName
                }).ToList();

            // AllowGet lets the array be returned to GET requests.
            return Json(roles, JsonRequestBehavior.AllowGet);
        }
    }
}
