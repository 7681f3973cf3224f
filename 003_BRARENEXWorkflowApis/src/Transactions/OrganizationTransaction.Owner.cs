using BRARENEX.DAL.Core;
using System.Linq;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class OrganizationTransaction
    {
        public int GetOrganizationOwnerId(int organizationId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<Organization>().GetById(organizationId)?.OwnerId ?? 0;
            }
        }
    
        public BRARENEX.Workflow.Apis.Models.Organization.OrganizationInfoDto GetOrganizationInfoById(int organizationId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var organization = scope.Repository<Organization>().GetById(organizationId);
                return organization == null ? null : new BRARENEX.Workflow.Apis.Models.Organization.OrganizationInfoDto
                {
                    OrganizationId = organization.OrganizationId, OrganizationName = organization.SystemName, OwnerId = organization.OwnerId
                };
            }
        }

        public System.Collections.Generic.List<int> GetHierarchyOrganizationsIds(int accountId)
        {
            accountId = System.Math.Abs(accountId);
            using (var scope = new UnitOfWorkScope(true))
            {
                var customers = new System.Collections.Generic.HashSet<int>(scope.Repository<User>().Where(u => u.OwnerId == accountId).Select(u => u.UserId)) { accountId };
                return scope.Repository<Organization>().Where(o => accountId <= 1 || customers.Contains(o.OwnerId)).Select(o => o.OrganizationId).ToList();
            }
        }

        /// <summary>
        /// The first organization that matches, or null.
        /// </summary>
        public Organization Retrieve(System.Linq.Expressions.Expression<System.Func<Organization, bool>> where)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<Organization>().FirstOrDefault(where);
            }
        }
    }
}
