using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Entity;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A user's Skype for Business counts on a server role: the SIP domains the role holds, and the
    /// federated domains kept in the user's stats (skypequota) after each change.
    /// </summary>
    public class SkypeQuotaTransaction
    {
        #region Class Variables

        private readonly int _apiUserId;

        #endregion

        #region Constructors

        public SkypeQuotaTransaction()
        {
        }

        public SkypeQuotaTransaction(int apiUserId)
        {
            _apiUserId = apiUserId;
        }

        #endregion

        #region Class Methods

        /// <summary>
        /// How many SIP domains the server role holds.
        /// </summary>
        public int GetSipDomainCount(int serverRoleId)
        {
            using (new UnitOfWorkScope())
            {
                return DatabaseContext.Repository<SkypeSipDomains>().FindBy(d => d.ServerRoleId == serverRoleId).Count();
            }
        }

        /// <summary>
        /// Keeps in the user's stats how many federated domains the server role's endpoints hold.
        /// </summary>
        public void SetSipFederatedDomainCount(int serverRoleId)
        {
            using (new UnitOfWorkScope())
            {
                var count = DatabaseContext.Repository<SkypeFederatedDomain>().FindBy(d => d.ServerEndpointId == serverRoleId).Count();
                DatabaseContext.Repository<SkypeQuota>().AddOrUpdate(q => q.ApiUserId == _apiUserId && q.ServerRoleId == serverRoleId, q =>
                {
                    q.ApiUserId = _apiUserId;
                    q.ServerRoleId = serverRoleId;
                    q.SipFederatedDomainCount = count;
                });
                DatabaseContext.Repository<SkypeQuota>().Commit();
            }
        }

        #endregion
    }
}
