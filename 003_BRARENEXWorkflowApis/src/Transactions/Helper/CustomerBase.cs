using System.Configuration;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions.Helper
{
    /// <summary>
    /// A customer as the load balancer sees it: the profile its settings and resources are kept
    /// under, and the domain its infrastructure subscription is named by.
    /// </summary>
    public class CustomerBase
    {
        private readonly int _userId;

        public CustomerBase(int userId)
        {
            _userId = userId;
        }

        /// <summary>
        /// The id of the user's profile; 0 when the user has none.
        /// </summary>
        public int GetProfileIdBasedOnUserId()
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<UserProfile>().Where(p => p.UserId == _userId)
                    .Select(p => p.UserProfileId).DefaultIfEmpty(0).Min();
            }
        }

        /// <summary>
        /// The domain that follows the profile id in the names of the customer's virtual machines
        /// (setting InfraSubscriptionDomainName; empty when unset).
        /// </summary>
        public string InfraSubscriptionDomainName()
        {
            return ConfigurationManager.AppSettings["InfraSubscriptionDomainName"] ?? string.Empty;
        }
    }
}
