using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Organization;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class OrganizationTransaction
    {
        /// <summary>
        /// The slide multiplier of each of the servers that has one, by server id.
        /// </summary>
        public Dictionary<int, string> GetSlideMultipliers(List<int> serverIds)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<SlideMultiplier>().Where(m => serverIds.Contains(m.ServerId))
                    .ToDictionary(m => m.ServerId, m => m.Multiplier);
            }
        }

        /// <summary>
        /// The organizations placed on a server role of that type (the role's id), with their names.
        /// </summary>
        public List<OrganizationInfoDto> GetOrganizationsByServerType(int serverTypeId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Query<OrganizationInfoDto>(@"SELECT o.""organizationid"", o.""systemname"" AS ""organizationname"", o.""ownerid""
                    FROM ""organization"" o JOIN ""serverroles"" sr ON sr.""serverroleid"" = o.""serverroleid""
                    WHERE sr.""roleid"" = @serverTypeId ORDER BY o.""organizationid""", new { serverTypeId }).ToList();
            }
        }
    }
}
