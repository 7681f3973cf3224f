using System;
using System.Linq;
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

        /// <summary>
        /// The user roles a module's users are given (the panel's roles are all the User module's), as roles of the domain.
        /// </summary>
        public System.Collections.Generic.List<UserRolesByDomainModel> GetUserRolesByModule(int module, string domain)
        {
            var roles = GetAllUserRole();
            return (roles?.UserRoles ?? new System.Collections.Generic.List<UserRoleModel>())
                .Select(r => new UserRolesByDomainModel { RoleId = r.RoleId, Role = r.DisplayName ?? r.SystemName, Domain = domain ?? "" })
                .ToList();
        }
    }
}
