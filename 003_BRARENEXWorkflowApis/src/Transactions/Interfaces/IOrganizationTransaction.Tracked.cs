using System.Linq;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IOrganizationTransaction
    {
        /// <summary>
        /// The organizations kept, each with its preferences, to query.
        /// </summary>
        IQueryable<Organization> TrackedQueryable { get; }
    }
}
