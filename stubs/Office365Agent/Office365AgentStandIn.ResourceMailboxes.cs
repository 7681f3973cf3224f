// Stand-in for the Office 365 provisioning agent (see Office365AgentStandIn.cs), its Exchange Online mailboxes side:
// each tenant's resource mailboxes (room or equipment: name, display name, primary address, manager) with their
// general settings, in memory. A mailbox is made once per address, its general settings read and changed, and it is
// removed when asked (DeleteUser). No Microsoft service is reached.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Stubs.Office365Agent
{
    public partial class Office365AgentStandIn
    {
        #region Mailbox state

        /// <summary>
        /// A mailbox of a tenant and its general settings.
        /// </summary>
        public class Mailbox
        {
            public ExchangeMailboxSettingsPDto Settings { get; set; }
            public ExchGeneralPropertiesPDto General { get; set; }
        }

        private readonly Dictionary<string, Dictionary<string, Mailbox>> _mailboxes = new Dictionary<string, Dictionary<string, Mailbox>>();

        /// <summary>
        /// The tenant's mailboxes by their primary addresses (the tenant must be kept).
        /// </summary>
        public Dictionary<string, Mailbox> MailboxesOf(string customerId)
        {
            lock (_tenants)
            {
                CustomerOf(customerId);
                if (!_mailboxes.TryGetValue(customerId, out var mailboxes))
                    _mailboxes[customerId] = mailboxes = new Dictionary<string, Mailbox>(StringComparer.OrdinalIgnoreCase);
                return mailboxes;
            }
        }

        private Mailbox MailboxOf(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return MailboxesOf(mailboxInfo?.CustomerId).TryGetValue(mailboxInfo.EmailAddress ?? string.Empty, out var mailbox) ? mailbox : null;
        }

        #endregion

        #region Mailboxes

        public StatusPDto CreateResourceMailbox(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            lock (_tenants)
            {
                var mailboxes = MailboxesOf(mbxSettingsPDto?.CustomerId);
                if (string.IsNullOrEmpty(mbxSettingsPDto.EmailAddress) || mailboxes.ContainsKey(mbxSettingsPDto.EmailAddress))
                    return Status(false, "The tenant has a mailbox " + mbxSettingsPDto.EmailAddress + " already, or no address was given.");
                mailboxes[mbxSettingsPDto.EmailAddress] = new Mailbox
                {
                    Settings = new ExchangeMailboxSettingsPDto
                    {
                        Name = mbxSettingsPDto.Name, DisplayName = mbxSettingsPDto.DisplayName, EmailAddress = mbxSettingsPDto.EmailAddress,
                        ManagedBy = mbxSettingsPDto.ManagedBy, ResourceType = mbxSettingsPDto.ResourceType
                    },
                    General = new ExchGeneralPropertiesPDto { DisplayName = mbxSettingsPDto.DisplayName }
                };
                return Status(true, null);
            }
        }
        public Task<StatusPDto> CreateResourceMailboxAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto) => Task.FromResult(CreateResourceMailbox(mbxSettingsPDto));

        public StatusPDto DeleteUser(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            lock (_tenants)
            {
                return Status(MailboxesOf(mailboxInfo?.CustomerId).Remove(mailboxInfo.EmailAddress ?? string.Empty), "The tenant has no mailbox " + mailboxInfo.EmailAddress + ".");
            }
        }
        public Task<StatusPDto> DeleteUserAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(DeleteUser(mailboxInfo));

        public ExchGeneralPropertiesPDto GetMailboxGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            lock (_tenants)
            {
                return MailboxOf(mailboxInfo)?.General ?? throw new System.ServiceModel.FaultException("The tenant has no mailbox " + mailboxInfo.EmailAddress + ".");
            }
        }
        public Task<ExchGeneralPropertiesPDto> GetMailboxGeneralSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetMailboxGeneralSettings(mailboxInfo));

        public StatusPDto UpdateMailboxGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties)
        {
            lock (_tenants)
            {
                var mailbox = MailboxOf(mailboxInfo);
                if (mailbox == null)
                    return UpdateUserMailboxGeneralSettings(mailboxInfo, oProperties);
                mailbox.General = oProperties;
                mailbox.Settings.DisplayName = oProperties.DisplayName;
                return Status(true, null);
            }
        }
        public Task<StatusPDto> UpdateMailboxGeneralSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties) => Task.FromResult(UpdateMailboxGeneralSettings(mailboxInfo, oProperties));

        #endregion
    }
}
