using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The public folders as the Exchange resource sync reads them from Exchange.
    /// </summary>
    public partial class ExchangePublicFolderTransaction
    {
        /// <summary>
        /// The public folders Exchange holds for the organizations on the Exchange role, against those kept.
        /// </summary>
        public StatusDto SyncPfs(int exchangeServerId)
        {
            int inExchange = 0, kept = 0;
            foreach (var organization in OrganizationsOnRole(exchangeServerId))
            {
                var pdto = new ExchangePFSettingPDto { OrganizationName = organization.SystemName };
                using (var agent = ExchangeOf(organization, pdto))
                {
                    inExchange += agent.GetPublicFoldersQuota(pdto)?.PublicFolders?.Count ?? 0;
                }
                kept += FoldersOf(organization.OrganizationId).Length;
            }
            return new StatusDto { IsSuccess = true, Status = inExchange + " in Exchange, " + kept + " kept" };
        }

        /// <summary>
        /// The client permissions Exchange holds on the kept public folders of the organizations on the role.
        /// </summary>
        public StatusDto SyncPfPermissions(int exchangeServerId)
        {
            var permissions = 0;
            foreach (var organization in OrganizationsOnRole(exchangeServerId))
            {
                foreach (var folder in FoldersOf(organization.OrganizationId))
                {
                    var pdto = new ExchangePFSettingPDto { OrganizationName = organization.SystemName, Name = folder.PFName };
                    using (var agent = ExchangeOf(organization, pdto))
                    {
                        permissions += agent.GetPublicFolderClientPermission(pdto)?.Users?.Count ?? 0;
                    }
                }
            }
            return new StatusDto { IsSuccess = true, Status = permissions + " permissions" };
        }

        private static Organization[] OrganizationsOnRole(int serverRoleId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<Organization>().Where(o => o.ServerRoleId == serverRoleId).ToArray();
            }
        }

        private static ExchangePublicFolder[] FoldersOf(int organizationId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<ExchangePublicFolder>().Where(f => f.OrganizationId == organizationId).ToArray();
            }
        }
    }
}
