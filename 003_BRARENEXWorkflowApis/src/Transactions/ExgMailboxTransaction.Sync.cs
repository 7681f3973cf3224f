using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The mailboxes as the Exchange resource sync reads them from Exchange.
    /// </summary>
    public partial class ExgMailboxTransaction
    {
        /// <summary>
        /// The mailboxes Exchange holds for the organizations on the Exchange role (valid while enabled).
        /// </summary>
        public IEnumerable<ExgMailboxDto> SyncMailboxes(int exchangeServerId)
        {
            var mailboxes = new List<ExgMailboxDto>();
            foreach (var organization in OrganizationsOnRole(exchangeServerId))
            {
                var pdto = new ExchangeOrganizationPDto { OrganizationName = organization.SystemName, OrganizationalUnit = organization.OUPath };
                using (var agent = ExchangeOf(organization, pdto))
                {
                    mailboxes.AddRange((agent.GetMalboxesForSync(pdto)?.Mailboxes ?? new List<ExchangeMailboxSettingsPDto>()).Select(m => new ExgMailboxDto
                    {
                        OrganizationId = organization.OrganizationId,
                        OrganizationName = organization.SystemName,
                        OwnerId = organization.OwnerId,
                        DisplayName = m.DisplayName,
                        PrimarySMTPAddress = m.UserPrincipalName ?? m.PrimarySmtpAddress,
                        IsValid = !m.IsDisabled
                    }));
                }
            }
            return mailboxes;
        }

        /// <summary>
        /// Removes the mailboxes kept for organizations there are no longer.
        /// </summary>
        public StatusDto SyncRemovedLinkMailboxes()
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organizations = new HashSet<int>(scope.Repository<Organization>().GetAll().Select(o => o.OrganizationId));
                var removed = scope.Repository<ExgMailbox>().Where(m => !organizations.Contains(m.OrganizationId)).ToList();
                scope.Repository<ExgMailbox>().Delete(removed);
                scope.SaveChanges();
                return new StatusDto { IsSuccess = true, Status = removed.Count + " removed" };
            }
        }

        private static List<Organization> OrganizationsOnRole(int serverRoleId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<Organization>().Where(o => o.ServerRoleId == serverRoleId).ToList();
            }
        }
    }
}
