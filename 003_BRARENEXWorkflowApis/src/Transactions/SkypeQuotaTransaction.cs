using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Entity;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A user's Skype for Business counts on a server role: the SIP domains the role holds, and the
    /// federated domains and line URIs kept in the user's stats (skypequota) after each change, and the line
    /// URIs the user may add.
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

        /// <summary>
        /// How many line URIs the user may add on the server role (skypequota; 0: as many as wanted).
        /// </summary>
        public int GetLineUriQuota(int apiUserId, int serverRoleId)
        {
            using (new UnitOfWorkScope())
            {
                var quota = DatabaseContext.Repository<SkypeQuota>().FirstOrDefault(q => q.ApiUserId == apiUserId && q.ServerRoleId == serverRoleId);
                return quota == null ? 0 : quota.LineUriQuota;
            }
        }

        /// <summary>
        /// How many line URIs the user has added on the server role.
        /// </summary>
        public int GetLineUriCount(int apiUserId, int serverRoleId)
        {
            using (new UnitOfWorkScope())
            {
                return DatabaseContext.Repository<SkypeLineUri>().FindBy(u => u.AssocApiUserId == apiUserId && u.ServerEndpointId == serverRoleId).Count();
            }
        }

        /// <summary>
        /// Keeps in the user's stats how many line URIs the user holds on the server role.
        /// </summary>
        public void SetLineUriCount(int apiUserId, int serverRoleId, int lineUriCount)
        {
            using (new UnitOfWorkScope())
            {
                DatabaseContext.Repository<SkypeQuota>().AddOrUpdate(q => q.ApiUserId == apiUserId && q.ServerRoleId == serverRoleId, q =>
                {
                    q.ApiUserId = apiUserId;
                    q.ServerRoleId = serverRoleId;
                    q.LineUriCount = lineUriCount;
                });
                DatabaseContext.Repository<SkypeQuota>().Commit();
            }
        }

        #endregion
    }
}
