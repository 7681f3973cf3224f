/*
 * Carries a user mailbox's advanced settings on top of StatusDto: size and message limits, client
 * protocol switches, visibility, retention, forwarding, mail tip, plan, archive and device
 * options. The class is partial, so further members may be declared in another part. Members
 * marked IgnoreDataMember stay out of DataContract serialization, which keeps the owner, caller
 * and violation-report context out of the serialized data.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;


namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public partial class UserMailboxAdvancedPropertiesDto : StatusDto
    {
        
        public int MailboxId { get; set; }

        public int CResourceId { get; set; }
       
       
        public int MailboxSize { get; set; }
       
        public int ProhibitSend { get; set; }

        public int WarnAt { get; set; }
       
        public int MaxIncomingMsgSize { get; set; }
        public int MaxOutgoingMsgSize { get; set; }

        public bool IMAP { get; set; }
        public bool POP { get; set; }
        
        public bool MAPI { get; set; }
        public bool OWA { get; set; }
        /// <summary>
        /// HideFromAddressBook and IsHiddenFromGAL are separate fields, and nothing here keeps them
        /// in step, so each is set on its own.
        /// </summary>
        public bool HideFromAddressBook { get; set; }
       
        
        public bool IsRetentionDefault { get; set; }

        public int RetentionDays { get; set; }
        public bool IsPermanentDelete { get; set; }

        /// <summary>
        /// Not serialized, so a report set here is not sent in a DataContract response.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
        [IgnoreDataMember]
        public int OwnerId { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public string MailboxDatabase { get; set; }

        public int MaximumRecipients { get; set; }


        /// <summary>
        /// A mailbox's settings as the resource mailbox transaction keeps them (ExchangeMailboxDetail), the role the
        /// user who asks holds on it and that user.
        /// </summary>
        public int ExchangeMailboxId { get; set; }
        public bool ActiveSync { get; set; }
        public string ForwardingEmailAddress { get; set; }
        public bool IsDeliverToMailBoxAndForward { get; set; }
        public bool IsHiddenFromGAL { get; set; }
        public bool IsMailTipEnabled { get; set; }
        public string MailTip { get; set; }
        public int ExchangePlan { get; set; }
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
        /// <summary>
        /// LoginRoleId is serialized as a long, while LoginUserId below is ignored, so only the
        /// role travels with the data.
        /// </summary>
        public long LoginRoleId { get; set; }
        [IgnoreDataMember]
        public int LoginUserId { get; set; }
    }
}
