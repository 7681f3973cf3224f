using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class UsersTransaction
    {
        /// <summary>
        /// The owners of the organizations of that name placed on a role of the server, with their details.
        /// </summary>
        public List<UserDto> GetUserDetailByServerIdsAndOrganizationName(int serverId, string organizationName)
        {
            List<int> ownerIds;
            using (var scope = new UnitOfWorkScope(true))
            {
                ownerIds = scope.Query<int>(@"SELECT DISTINCT o.""ownerid"" FROM ""organization"" o
                    JOIN ""serverroles"" sr ON sr.""serverroleid"" = o.""serverroleid""
                    WHERE sr.""serverid"" = @serverId AND upper(o.""systemname"") = upper(@organizationName)", new { serverId, organizationName }).ToList();
            }
            return ownerIds.Select(id => GetUserDetails(id)).Where(u => u != null).ToList();
        }
    }
}
