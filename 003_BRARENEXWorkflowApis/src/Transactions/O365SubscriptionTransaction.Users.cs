using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class O365SubscriptionTransaction
    {
        #region Users

        /// <summary>
        /// The organization's subscriptions (table o365subscription, not deleted) with its domain and the
        /// partner account of its Office 365 role, which administers the tenant.
        /// </summary>
        public IEnumerable<usp_GetO365Subscription_Result> GetAllByOrganizationId(int organizationId)
        {
            List<usp_GetO365Subscription_Result> subscriptions;
            int serverRoleId;
            using (var scope = new UnitOfWorkScope())
            {
                subscriptions = scope.Query<usp_GetO365Subscription_Result>("SELECT s.o365subscriptionid AS Id, o.domainname AS Domain FROM o365subscription s JOIN organization o ON o.organizationid = s.organizationid WHERE s.organizationid = @organizationId AND NOT s.isdeleted ORDER BY s.o365subscriptionid", new { organizationId }).ToList();
                serverRoleId = scope.Query<int>("SELECT serverroleid FROM organization WHERE organizationid = @organizationId", new { organizationId }).FirstOrDefault();
            }
            var office365 = subscriptions.Any() ? (_serversTransaction ?? ResolveType<IServersTransaction>()).GetServerRoleDetails(serverRoleId)?.Office365ServerSettings : null;
            foreach (var subscription in subscriptions)
            {
                subscription.AdminEmail = office365?.CSPUserName;
                subscription.DecryptedAdminPassword = office365?.CSPUserPassword;
            }
            return subscriptions;
        }

        /// <summary>
        /// Marks the subscriptions given deleted; true when any was.
        /// </summary>
        public bool DeleteRange(IEnumerable<usp_GetO365Subscription_Result> subscriptions)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var deleted = scope.Execute("UPDATE o365subscription SET isdeleted = true WHERE o365subscriptionid = ANY(@ids)", new { ids = subscriptions.Select(s => s.Id).ToArray() });
                scope.Commit();
                return deleted > 0;
            }
        }

        #endregion
    }
}
