using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.PermissionCategory;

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
            return null;
        }
    }
}
