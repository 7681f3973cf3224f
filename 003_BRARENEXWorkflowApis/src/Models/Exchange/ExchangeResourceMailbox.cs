using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// A resource mailbox (room, equipment) as the resource-mailbox routes read it: its database-mailbox
    /// row as an ExgMailbox, with its resource details, its organization and the recipients on its lists.
    /// </summary>
    public class ExchangeResourceMailbox : ExgMailbox
    {
        /// <summary>
        /// The mailbox's id (its ExchangeMailboxId), AD user name, state and Exchange identity.
        /// </summary>
        public int Id { get; set; }
        public string AdUsername => AccountName;
        public bool IsDisabled => AccountDisabled;
        public string HexGuid { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public int ResourceId { get; set; }
        public ExchangeResourceMailboxDetail ExchangeResourceMailboxDetail { get; set; } = new ExchangeResourceMailboxDetail();
        public ResourceMailboxOrganization Organization { get; set; }

        #region Recipients on the mailbox's lists (addresses; the transaction resolves them)

        public List<ExchangeRecipientDto> ExchangeMailboxSendOnBehalves { get; set; } = new List<ExchangeRecipientDto>();
        public List<ExchangeRecipientDto> ExchangeMailboxSendOnBehalfGroups { get; set; } = new List<ExchangeRecipientDto>();
        public List<ExchangeRecipientDto> ExchangeMailboxSendOnBehalfMailboxes { get; set; } = new List<ExchangeRecipientDto>();
        public List<ExchangeRecipientDto> ExchangeMailboxWhiteLists { get; set; } = new List<ExchangeRecipientDto>();
        public List<ExchangeRecipientDto> ExchangeMailboxBlackLists { get; set; } = new List<ExchangeRecipientDto>();
        public List<ExchangeRecipientDto> ExchangeMailboxFullAccessPermissions { get; set; } = new List<ExchangeRecipientDto>();
        public List<ExchangeRecipientDto> ExchangeMailboxSendAsPermissions { get; set; } = new List<ExchangeRecipientDto>();
        public List<ExchangeRecipientDto> ExchangeGroupExchangeMailboxes { get; set; } = new List<ExchangeRecipientDto>();

        #endregion

        /// <summary>
        /// The mailbox's addresses, the primary one first.
        /// </summary>
        public List<UserMailboxEmailAddressDto> ConvertToExchaneResourceMailboxEmailAddressDtoLists()
        {
            return ExchangeResourceMailboxDetail.ExchangeResourceMailboxEmails
                .Select(x => new UserMailboxEmailAddressDto { EmailAddress = x.EmailAddress, IsPrimary = x.EmailAddress == UserPrincipalName })
                .OrderByDescending(x => x.IsPrimary).ToList();
        }

        /// <summary>
        /// The mailbox's office as the one location of its organization details.
        /// </summary>
        public List<string> ConvertToResourceMailboxGeneralPropertiesLocationsList()
        {
            return string.IsNullOrEmpty(Office) ? new List<string>() : new List<string> { Office };
        }
    }

    /// <summary>
    /// The resource side of the mailbox: its manager, addresses, quotas and forwarding.
    /// </summary>
    public class ExchangeResourceMailboxDetail
    {
        public int? ManagerId { get; set; }
        public BRARENEX.DAL.Entities.User Manager { get; set; }
        public List<ExchangeRecipientDto> ExchangeResourceMailboxEmails { get; set; } = new List<ExchangeRecipientDto>();
        public bool CanOmitExchangeMailboxFromAddressList { get; set; }
        public long? IssueWarningQuotaInKB { get; set; }
        public long? ProhibitSendQuotaInKB { get; set; }
        public long? ProhibitSendReceiveQuotaInKB { get; set; }
        public string UmMailboxPin { get; set; }
        public bool DeliverToMailboxAndForward { get; set; }
        public int? MailboxFoarwardingId { get; set; }
        public int? ContactFoarwardingId { get; set; }
    }

    /// <summary>
    /// The mailbox's organization with the Exchange limits its mailboxes are set within: the send and
    /// receive sizes ("25 MB" for the Office 365 plans, MB for the Exchange server) and the delegates a
    /// mailbox may have. Only an organization whose limits are recorded has one.
    /// </summary>
    public class ResourceMailboxOrganization : BRARENEX.DAL.Entities.Organization
    {
        public string Office365MailboxMaxReceiveSize { get; set; }
        public string Office365MailboxMaxSendSize { get; set; }
        public string Stndardo365MailboxMaxReceiveSize { get; set; }
        public string Stndardo365MailboxMaxSendSize { get; set; }
        public int Exq2ServerMaxReceiveSize { get; set; }
        public int Exq2ServerMaxSendSize { get; set; }
        public ExchangeOrganizationDetail ExchangeOrganizationDetail { get; set; } = new ExchangeOrganizationDetail();
    }

    public class ExchangeOrganizationDetail
    {
        public int UserDelegateLimit { get; set; }
    }

    /// <summary>
    /// One page of a list with the page asked for, its size, the count of all rows and of the rows
    /// that matched the filters.
    /// </summary>
    public class PaginatedResultModel<T>
    {
        public PaginatedResultModel(IList<T> items, int? page, int resultCount, int totalCount, int filteredCount)
        {
            Items = items;
            Page = page ?? 0;
            ResultCount = resultCount;
            TotalCount = totalCount;
            FilteredCount = filteredCount;
        }

        public IList<T> Items { get; }
        public int Page { get; }
        public int ResultCount { get; }
        public int TotalCount { get; }
        public int FilteredCount { get; }
    }
}
