using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("license")]
    [ValidateRights]
    public class LicenseController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly ILicenseTransaction _licenseTransaction;
        private readonly IServersTransaction _iServersTransaction;

        public LicenseController(ILicenseTransaction licenseTransaction, IUserPermissionsTransaction userPermTransaction, IServersTransaction iServersTransaction)
        {
        }

        /// <summary>
        /// Here serverId sits in the fourth Audit argument with the third empty, the reverse of the
        /// other audited actions, because this action takes no serverId from the route.
        /// </summary>
        [Audit("License", "SetLicenseKey", "", "serverId")]
        [Route("")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage SetLicenseKey(LicenseDto input)
        {
            return default(HttpResponseMessage);
        }

        [Audit("License", "DeActivateLicenseKey", "serverId", "")]
        [Route("{serverId:int:min(1)}/deactivate")]
        [HttpPut]
        [ValidateModel]
        public HttpResponseMessage DeActivateLicenseKey(int serverId)
        {
            return default(HttpResponseMessage);
        }

        /// <summary>
        /// The route Name "GetLicenseDetail" lets other code build a link to this action by name,
        /// so renaming it breaks those links.
        /// </summary>
        [Route("{serverId:int:min(1)}", Name = "GetLicenseDetail")]
        [HttpGet]
        public HttpResponseMessage GetLicenseDetail(int serverId)
        {
            return default(HttpResponseMessage);
        }

        [Audit("License", "UpgradeLicense", "serverId", "")]
        [ValidateModel]
        [HttpPut]
        [Route("{serverId:int:min(1)}/upgrade")]
        public HttpResponseMessage UpgradeLicense(int serverId)
        {
            return default(HttpResponseMessage);
        }
    }
}
