// Stand-in for the Office 365 provisioning agent (see Office365AgentStandIn.cs), its Exchange Online user mailboxes:
// each tenant user's mailbox general settings (names, initials, office, address), in memory; a change to a mailbox
// the tenant has no user for is refused, and the user's display name follows the change. No Microsoft service is
// reached.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Stubs.Office365Agent
{
    public partial class Office365AgentStandIn
    {
        #region User mailboxes

        private readonly Dictionary<string, ExchGeneralPropertiesPDto> _userMailboxGeneral = new Dictionary<string, ExchGeneralPropertiesPDto>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The general settings the tenant's user's mailbox was given last; null when none were.
        /// </summary>
        public ExchGeneralPropertiesPDto UserMailboxGeneralOf(string customerId, string userPrincipalName)
        {
            lock (_tenants)
            {
                return _userMailboxGeneral.TryGetValue(customerId + "/" + userPrincipalName, out var general) ? general : null;
            }
        }

        /// <summary>A user's mailbox general settings (a resource mailbox's are kept by UpdateMailboxGeneralSettings).</summary>
        private StatusPDto UpdateUserMailboxGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(mailboxInfo?.CustomerId);
                if (!tenant.Users.TryGetValue(mailboxInfo.EmailAddress ?? string.Empty, out var user))
                    return Status(false, "The tenant has no mailbox " + mailboxInfo.EmailAddress + ".");
                if (!string.IsNullOrEmpty(oProperties?.DisplayName))
                    user.DisplayName = oProperties.DisplayName;
                _userMailboxGeneral[mailboxInfo.CustomerId + "/" + mailboxInfo.EmailAddress] = oProperties;
                return Status(true, null);
            }
        }

        #endregion
    }
}
