// Stand-in for the Exchange server provisioning agent, its reports: a command that lists one kind
// of recipient it keeps (Get-Mailbox, Get-MailContact, Get-DistributionGroup, Get-PublicFolder)
// answered with the fields asked of each (Identity, DisplayName, PrimarySmtpAddress,
// OrganizationName, RecipientType, IsDisabled, and of the panel's report columns MailboxStatus,
// MailboxType, SystemName/SAMAccount, MaildomainName, MailboxSize, MailboxDatabase,
// HideFromAddressBook and OfficeLocation, from what it keeps; an unknown field answers empty).
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.Exchange;

namespace BRARENEX.Stubs.ExchangeAgent
{
    public partial class ExchangeAgentStandIn
    {
        #region Reports

        private static readonly Dictionary<string, string> ReportedKinds = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Get-Mailbox", "mailbox" },
            { "Get-MailContact", "contact" },
            { "Get-DistributionGroup", "list" },
            { "Get-PublicFolder", "folder" }
        };

        public ExchangeGenericReportListPDto CreateGenericReport(ExchangeGenericReportInputPDto exgGenericReportPDto)
        {
            var command = (exgGenericReportPDto.ExchangeCommand ?? string.Empty).Trim().Split(' ')[0];
            string kind;
            if (!ReportedKinds.TryGetValue(command, out kind))
            {
                return new ExchangeGenericReportListPDto { IsSucceed = false, StatusMessage = "The term '" + command + "' is not recognized as the name of a cmdlet." };
            }

            var fields = exgGenericReportPDto.OutputFields != null && exgGenericReportPDto.OutputFields.Any() ? exgGenericReportPDto.OutputFields : new List<string> { "Identity" };
            lock (_recipients)
            {
                var records = _recipients.Values.Where(r => r.Kind == kind)
                    .Select(r => fields.ToDictionary(f => f, f => FieldOf(r, f))).ToList();
                return new ExchangeGenericReportListPDto { IsSucceed = true, Records = records };
            }
        }

        private string FieldOf(Recipient recipient, string field)
        {
            switch (field.ToLowerInvariant())
            {
                case "identity": return recipient.Identity;
                case "displayname": return recipient.General.DisplayName ?? recipient.Identity;
                case "primarysmtpaddress": return recipient.PrimaryAddress;
                case "organizationname": return recipient.OrganizationName;
                case "recipienttype": return recipient.Kind;
                case "isdisabled": return recipient.IsDisabled.ToString();
                case "mailboxstatus": return recipient.IsDisabled ? "Disabled" : "Enabled";
                case "mailboxtype": return recipient.Mailbox?.MailboxType ?? recipient.Kind;
                case "samaccount":
                case "systemname": return recipient.Mailbox?.SamAccountName ?? recipient.Identity;
                case "maildomainname": return DomainOf(recipient.PrimaryAddress);
                case "mailboxsize": return SizeOf(recipient.Identity).ToString(System.Globalization.CultureInfo.InvariantCulture);
                case "mailboxdatabase": return recipient.Advanced.MailboxDatabase;
                case "hidefromaddressbook": return recipient.Advanced.HideFromAddressBook.ToString();
                case "officelocation": return recipient.General.Office;
                default: return string.Empty;
            }
        }

        #endregion
    }
}
