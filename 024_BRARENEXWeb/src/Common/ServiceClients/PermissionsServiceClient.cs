using System.Linq;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Method;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.PermissionCategory;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class PermissionsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// True when the signed-in user's role permits the permission ("Item-Action").
        /// </summary>
        public bool CheckPermissions(string permission)
        {
            var result = CheckPermissionsinBulk(permission);
            return result != null && result.Permissions != null && result.Permissions.All(p => p.IsPermitted);
        }

        /// <summary>
        /// Takes all permissions as one string, separated by commas; null when the back end gives no
        /// answer, so callers need a null check before reading the panel permissions.
        /// </summary>
        public PanelPermissionsModel CheckPermissionsinBulk(string permissions)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, PermissionsController.CheckPermissions);
            url.AddParameter("permissions", permissions);
            return HttpRequestHelper<PanelPermissionsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
    }
}
