// Stand-in for the Exchange server provisioning agent, its remote PowerShell commands (InvokeExchangeCommand): the
// organizations' offline address books, client access FQDNs and tenant quotas, the server's certificates (self-signed ones it makes), the generic
// quota and the mailbox databases (mounted or not), mobile devices and mailbox sizes read from what the stand-in keeps; in memory.
// Commands no job runs are refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;

namespace BRARENEX.Stubs.ExchangeAgent
{
    public partial class ExchangeAgentStandIn
    {
        #region Commands

        private readonly HashSet<string> _offlineAddressBooks = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _fqdns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Dictionary<string, string>> _quotas = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Dictionary<string, string>> _certificates = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, double> _mailboxSizes = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);

        public ExchangeCommandResultPDto InvokeExchangeCommand(ExchangeCommandPDto command)
        {
            var p = command.Parameters ?? new Dictionary<string, string>();
            string Arg(string name) => p.TryGetValue(name, out var value) ? value ?? "" : "";
            var org = Arg("Organization");
            lock (_recipients)
            {
                switch (command.Command)
                {
                    case "Get-OfflineAddressBook":
                        return Rows(_offlineAddressBooks.Contains(org) ? new[] { Row("Name", org + " OAB") } : new Dictionary<string, string>[0]);
                    case "New-OfflineAddressBook":
                        if (!_offlineAddressBooks.Add(org))
                            return Failed("The offline address book of " + org + " exists already");
                        return Rows(new[] { Row("Name", org + " OAB") });
                    case "Update-OfflineAddressBook":
                        return _offlineAddressBooks.Contains(org) ? Rows(new[] { Row("Name", org + " OAB", "LastTouchedTime", DateTime.UtcNow.ToString("o")) }) : Failed("No offline address book of " + org);
                    case "Get-ClientAccessFqdn":
                        return Rows(_fqdns.TryGetValue(org, out var fqdn) ? new[] { Row("Fqdn", fqdn) } : new Dictionary<string, string>[0]);
                    case "Set-ClientAccessFqdn":
                        if (string.IsNullOrEmpty(Arg("Fqdn")))
                            return Failed("No FQDN given");
                        _fqdns[org] = Arg("Fqdn");
                        return Rows(new[] { Row("Fqdn", Arg("Fqdn")) });
                    case "Get-ExchangeCertificate":
                        return Rows(_certificates.Values.Where(c => Covers(c["Subject"], Arg("Fqdn"))).Select(c => new Dictionary<string, string>(c)));
                    case "New-ExchangeCertificate":
                        if (string.IsNullOrEmpty(Arg("SubjectName")))
                            return Failed("No subject name given");
                        var thumbprint = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpperInvariant() + "SELF";
                        _certificates[thumbprint] = Row("Thumbprint", thumbprint, "Subject", Arg("SubjectName"), "NotAfter", DateTime.UtcNow.AddYears(5).ToString("o"), "Services", "None");
                        return Rows(new[] { new Dictionary<string, string>(_certificates[thumbprint]) });
                    case "Enable-ExchangeCertificate":
                        if (!_certificates.TryGetValue(Arg("Thumbprint"), out var certificate))
                            return Failed("No certificate " + Arg("Thumbprint"));
                        certificate["Services"] = Arg("Services");
                        return Rows(new[] { new Dictionary<string, string>(certificate) });
                    case "Get-SenderReputationConfig":
                        return Rows(new Dictionary<string, string>[0]);
                    case "Set-TenantQuota":
                        _quotas[Arg("Tenant")] = p.Where(kv => kv.Key.EndsWith("Quota")).ToDictionary(kv => kv.Key, kv => kv.Value);
                        return Rows(new[] { Row("Tenant", Arg("Tenant"), "ProhibitSendQuota", Arg("ProhibitSendQuota")) });
                    case "Get-TenantQuota":
                        var mailboxes = Of(org, "mailbox").ToList();
                        var quota = _quotas.TryGetValue(org, out var q) ? q : new Dictionary<string, string>();
                        return Rows(new[] { new Dictionary<string, string>(quota)
                        {
                            ["PrivateUsage"] = mailboxes.Sum(m => SizeOf(m.Identity)).ToString(CultureInfo.InvariantCulture),
                            ["ArchiveUsage"] = mailboxes.Where(m => m.Archive != null).Sum(m => SizeOf(m.Identity + "/archive")).ToString(CultureInfo.InvariantCulture)
                        } });
                    case "Get-MailboxDatabase":
                        var generic = _quotas.TryGetValue("", out var g) ? g : new Dictionary<string, string>();
                        return Rows(_databases.Keys.Select(d => new Dictionary<string, string>(generic)
                        {
                            ["Name"] = d,
                            ["Mounted"] = _databases[d].Mount.ToString(),
                            ["EdbFilePath"] = _databases[d].DatabasePath,
                            ["LogFolderPath"] = _databases[d].LogFolderPath,
                            ["DatabaseSize"] = _mailboxSizes.Values.Sum().ToString(CultureInfo.InvariantCulture)
                        }));
                    case "Get-Mailbox":
                        return Rows(Of(Arg("OrganizationalUnit"), "mailbox").Select(m => Row("Identity", m.Identity, "PrimarySmtpAddress", m.PrimaryAddress, "TotalItemSize", SizeOf(m.Identity).ToString(CultureInfo.InvariantCulture))));
                    case "Remove-UnusedMailboxSize":
                        var unused = _mailboxSizes.Keys.Where(k => !_recipients.ContainsKey(k.Split('/')[0])).ToList();
                        unused.ForEach(k => _mailboxSizes.Remove(k));
                        return Rows(unused.Select(k => Row("Identity", k)));
                    case "Get-MobileDevice":
                        return Rows(_recipients.Values.Where(r => r.ActiveSync != null && (org == "" || string.Equals(r.OrganizationName, org, StringComparison.OrdinalIgnoreCase)))
                            .Select(r => Row("Identity", r.Identity, "UserDisplayName", r.General?.DisplayName)));
                    default:
                        return Failed("The command " + command.Command + " is not kept by the Exchange stand-in");
                }
            }
        }

        private double SizeOf(string identity) => _mailboxSizes.TryGetValue(identity ?? "", out var size) ? size : 0;

        private static bool Covers(string subject, string fqdn) =>
            string.Equals(subject, fqdn, StringComparison.OrdinalIgnoreCase)
            || subject.StartsWith("*.") && fqdn.EndsWith(subject.Substring(1), StringComparison.OrdinalIgnoreCase);

        private static Dictionary<string, string> Row(params string[] pairs)
        {
            var row = new Dictionary<string, string>();
            for (var i = 0; i + 1 < pairs.Length; i += 2)
                row[pairs[i]] = pairs[i + 1];
            return row;
        }

        private static ExchangeCommandResultPDto Rows(IEnumerable<Dictionary<string, string>> rows) =>
            new ExchangeCommandResultPDto { IsSucceed = true, StatusCode = ResponseStatus.Success, StatusMessage = "Completed", Rows = rows.ToList() };

        private static ExchangeCommandResultPDto Failed(string message) =>
            new ExchangeCommandResultPDto { IsSucceed = false, StatusCode = ResponseStatus.Error, StatusMessage = message, Rows = new List<Dictionary<string, string>>() };

        #endregion
    }
}
