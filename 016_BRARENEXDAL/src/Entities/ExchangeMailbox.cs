using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An Exchange Online mailbox of an organization as the Office 365 resource mailbox transaction keeps it (a room
    /// or equipment mailbox: UserType), with the operation that provisions it (OperationId, IsOperationCompleted,
    /// IsSuccessful) and, read on demand, its mail domain, its latest detail row and its statistics.
    /// </summary>
    public class ExchangeMailbox : BusinessBaseObject
    {
        public int ExchangeMailboxId { get; set; }
        public int OrganizationId { get; set; }
        public int ExchangeMailDomainId { get; set; }
        public string UserType { get; set; }
        /// <summary>
        /// Room or Equipment.
        /// </summary>
        public string MailboxType { get; set; }
        public int AccountTypeId { get; set; }
        public string ManagedBy { get; set; }
        public string DisplayName { get; set; }
        public int ClientId { get; set; }
        public int VendorId { get; set; }
        public string SamAccountName { get; set; }
        public string Name { get; set; }
        public int ProhibitSendReceiveQuotaGb { get; set; }
        public int ProhibitSendQuotaGb { get; set; }
        public int IssueWarningQuotaGb { get; set; }
        public string OrganizationalUnitName { get; set; }
        public int TimeZoneId { get; set; }
        public string UserNamePrefix { get; set; }
        public int OuCreationType { get; set; }
        public string PrimaryEmailAddress { get; set; }
        public string Identity { get; set; }
        public bool IsActive { get; set; }
        public bool IsSuccessful { get; set; }
        public string OperationId { get; set; }
        public bool IsOperationCompleted { get; set; }
        public bool IsLyncEmailAccount { get; set; }
        public DateTime? LastStatisticsRefreshed { get; set; }
        public int CreatedBy { get; set; }

        /// <summary>
        /// The mailbox's user name: its account name.
        /// </summary>
        public string UserName => SamAccountName;

        [NotMapped]
        public ExchangeMailDomain ExchangeMailDomain => DbRepository.ExchangeMailDomains.FirstOrDefault(d => d.MailDomainId == ExchangeMailDomainId);

        /// <summary>
        /// The mailbox's latest detail row (each change of its settings adds one), or null.
        /// </summary>
        [NotMapped]
        public ExchangeMailboxDetail ExchangeMailboxDetail => DbRepository.ExchangeMailboxDetails.Where(d => d.ExchangeMailboxId == ExchangeMailboxId)
            .OrderByDescending(d => d.ExchangeMailboxDetailId).FirstOrDefault();

        [NotMapped]
        public IEnumerable<ExchangeMailboxStatistic> ExchangeMailboxStatistics => DbRepository.ExgMailboxStats.Where(s => s.ExchangeMailboxId == ExchangeMailboxId);
    }
}
