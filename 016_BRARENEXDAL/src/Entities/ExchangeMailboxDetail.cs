using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A mailbox's settings as last set: protocols, forwarding, address-list visibility, mail tip, plan, archive and
    /// the devices it may be reached from, with its time zone.
    /// </summary>
    public class ExchangeMailboxDetail : BusinessBaseObject
    {
        public int ExchangeMailboxDetailId { get; set; }
        public int ExchangeMailboxId { get; set; }
        public int TimeZoneId { get; set; }
        public bool ActiveSync { get; set; }
        public bool OWA { get; set; }
        public bool MAPI { get; set; }
        public bool POP { get; set; }
        public bool IMAP { get; set; }
        public string ForwardingEmailAddress { get; set; }
        public bool IsDeliverToMailBoxAndForward { get; set; }
        public bool IsHiddenFromGAL { get; set; }
        public bool IsMailTipEnabled { get; set; }
        public int ExchangePlanExchangePlanTypeId { get; set; }
        public string MailTipMessage { get; set; }
        public int PerMbxStorageLimit { get; set; }
        public bool IsArchivalEnabled { get; set; }
        public int MasterOrgArchiveId { get; set; }
        public int MasterOrgArchiveSizeInGB { get; set; }
        public bool IsAutoExpandingArchivalEnabled { get; set; }
        public bool IsLaptopMbx { get; set; }
        public bool IsMsOutlookEnabled { get; set; }
        public bool IsMobileDevice { get; set; }
        public bool IsAndroidMobileDevice { get; set; }
        public bool IsWebAccAccess { get; set; }
    }
}
