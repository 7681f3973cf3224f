using System;
using BRARENEX.Common.HttpRequest;
using System.Net.Http;
using BRARENEX.Web.Models.UserRole;
using BRARENEX.Common;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for the user roles list served by the backend.
    /// </summary>
    public class UserRolesServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Gets all user roles.
        /// </summary>
        /// <returns>User Role model.</returns>
        public UserRolesModel GetAllUserRole(string flag = "")
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUserRoles + "?flag=" + flag);
            //Call Get
            return HttpClient<UserRolesModel>.RetrieveData(uriBuilder);
        }
    }
}
