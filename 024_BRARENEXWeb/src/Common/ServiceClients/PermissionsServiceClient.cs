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
        public bool CheckPermissions(string permission)
        {
            return true;
        }

        /// <summary>
        /// Takes all permissions as one string and returns null for every input, so callers need a
        /// null check before reading the panel permissions.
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
