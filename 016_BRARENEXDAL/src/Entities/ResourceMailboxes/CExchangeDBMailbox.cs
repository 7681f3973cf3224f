using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The panel's record of a mailbox (MapExchangeMailboxID: the Exchange mailbox it maps to),
    /// with its user, its statistics and its state; several rows can map to one mailbox, the
    /// newest counts. Its settings are those of the mailbox it maps to. MarkForDelete 1 is a
    /// deleted row.
    /// </summary>
    public class CExchangeDBMailbox
    {
        private QrResource _resource;
        private CExchangeMailbox _exchangeMailbox;
        private ExchangeHostedOrganization _exchangeHostedOrganization;
        private List<CExchangeMailboxUserMailboxSetting> _userMailboxSettings;
        private List<CProxyAddress> _proxyAddresses;

        [Key]
        public int ExchangeDBMailboxId { get; set; }
        public int? MapExchangeMailboxID { get; set; }
        public int? MapHostingExchangeServerID { get; set; }
        public int? ExchangeHostedOrganizationId { get; set; }
        public int OrganizationId { get; set; }
        public int ResourceId { get; set; }
        public ResourceTypeEnum? ResourceType { get; set; }
        public string UsrPrincipalName { get; set; }
        public string UsrPassword { get; set; }
        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserState { get; set; }
        public int? UserStatus { get; set; }
        public int? MailboxPolicyId { get; set; }
        public bool IsPasswordResetRequired { get; set; }
        public bool PasswordNeverExpires { get; set; }
        public bool PasswordResetByUser { get; set; }
        public bool ChangePasswordAtLogon { get; set; }
        public string UnifiedAccessToken { get; set; }
        public bool LoadMailUser { get; set; }
        public int? NextDays { get; set; }
        public DateTime? LastRetryDateTime { get; set; }
        public int RetryCount { get; set; }
        public string ItemCount { get; set; }
        public string TotalItemSize { get; set; }
        public string DeletedItemCount { get; set; }
        public string TotalDeletedItemSize { get; set; }
        public string LastMailboxLogonTime { get; set; }
        public string LastLogonTime { get; set; }
        public string LastLogoffTime { get; set; }
        public int MarkForDelete { get; set; }
        public DateTime CreatedTime { get; set; } = DateTime.Now;
        public DateTime? UpdatedTime { get; set; }
        public DateTime? ModifiedDateTime { get; set; }

        #region Related rows

        [NotMapped]
        public QrResource Resource =>
            _resource ?? (_resource = RelatedRows.One<QrResource>(r => r.ResourceId == ResourceId));

        [NotMapped]
        public CExchangeMailbox ExchangeMailbox =>
            _exchangeMailbox ?? (_exchangeMailbox = RelatedRows.One<CExchangeMailbox>(m => m.ExchangeMailboxId == MapExchangeMailboxID));

        [NotMapped]
        public ExchangeHostedOrganization ExchangeHostedOrganization =>
            _exchangeHostedOrganization ?? (_exchangeHostedOrganization = RelatedRows.One<ExchangeHostedOrganization>(o => o.ExchangeHostedOrganizationId == ExchangeHostedOrganizationId));

        [NotMapped]
        public List<CExchangeMailboxUserMailboxSetting> UserMailboxSettings =>
            _userMailboxSettings ?? (_userMailboxSettings = RelatedRows.Many<CExchangeMailboxUserMailboxSetting>(s => s.ExchangeMailboxId == MapExchangeMailboxID && s.MarkForDelete == 0));

        [NotMapped]
        public List<CProxyAddress> CProxyAddresses =>
            _proxyAddresses ?? (_proxyAddresses = RelatedRows.Many<CProxyAddress>(p => p.ExchangeDBMailboxId == ExchangeDBMailboxId));

        #endregion
    }
}
