using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class OrganizationTransaction
    {
        /// <summary>
        /// The organizations kept, each with its preferences.
        /// </summary>
        public IQueryable<Organization> TrackedQueryable
        {
            get
            {
                using (var scope = new UnitOfWorkScope(true))
                {
                    var preferences = scope.Repository<OrganizationPreferences>().GetAll().ToDictionary(p => p.OrganizationId);
                    var organizations = scope.Repository<Organization>().GetAll().ToList();
                    organizations.ForEach(o => o.OrganizationPreferences = preferences.TryGetValue(o.OrganizationId, out var set) ? set : null);
                    return organizations.AsQueryable();
                }
            }
        }
    }
}
