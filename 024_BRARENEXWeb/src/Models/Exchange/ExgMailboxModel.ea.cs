/*
 * A view model for an Exchange mailbox in the web panel, built on ExgActiveSyncModel, carrying
 * mailbox, user, quota, archive, linked-account and Office 365 fields. Most members are plain
 * auto-properties filled by form binding or by the code that loads a mailbox. A few read-only
 * properties derive display text: MailboxStatus picks a localized caption from IsDisabled and
 * IsActivated, MailboxTypeDisplay maps the type name to a caption, EmailAddress joins recipient
 * and domain, and UserName and UPNSuffix split DomainAndDisplayName at '@'. RequiredIf attributes
 * make the new-user and new-linked-account fields required only when their flag is true, with
 * message keys from the "list-exgmailboxes" group.
 */
using System.Collections.Generic;
using BRARENEX.Common.Helpers.Strings;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using static BRARENEX.Web.Common.Localizer;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Exchange

{
    /// <summary>
    /// Extends ExgActiveSyncModel, so a form posting this model also binds the base class's public
    /// properties.
    /// </summary>
    public class ExgMailboxModel
    : ExgActiveSyncModel
    {
        public int MaximumRecipients
        {
            get; set;
        }
        /// <summary>
        /// A delegate property defaulting to Localizer.T; MailboxStatus calls it rather than
        /// Localizer directly. Being private, only code inside this class can assign a different
        /// caption source.
        /// </summary>
        private CaptionDelegate Status
        {
            get;set;
        } = Web.Common.Localizer.T;
        public int MailboxId
        {
            get;set;
        }     
        public int OwnerId
        {
            get;set;
        }    
        public int MailDomainId
        {
            get;set;
        }    
        public string MailboxType
        {
            get;set;
        }  
        /// <summary>
        /// Required only when CreateNewUser is true; when an existing user is picked, an empty
        /// DisplayName passes validation. The message comes from key JS1 in "list-exgmailboxes".
        /// </summary>
        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "list-exgmailboxes", "JS1")]
        public string DisplayName
        {
            get;set;
        }  
        public string SystemName
        {
            get;set;
        }  
        public bool CreateNewUser
        {
            get;set;
        }
        /// <summary>
        /// A string, separate from the bool CreateNewUser; only CreateNewUser drives the RequiredIf
        /// rules in this class.
        /// </summary>
        public string IsNewUser
        {
            get;set;
        }  
        public string RecipientName
        {
            get;set;
        }  
        /// <summary>
        /// Password and ConfirmPassword use the "Password" template and share the CreateNewUser
        /// condition, each with its own message key.
        /// </summary>
        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "list-exgmailboxes", "JS2")]
        [UIHint("Password")]
        public string Password
        {
            get;set;
        }  
        /// <summary>
        /// Checked twice: EqualTo compares it with Password (key JS3), and RequiredIf demands it
        /// for a new user (key JS4).
        /// </summary>
        [UIHint("Password")]
        [EqualTo("Password", "list-exgmailboxes", "JS3")]
        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "list-exgmailboxes", "JS4")]
        public string ConfirmPassword
        {
            get;set;
        }
        public string MailDomainName
        {
            get;set;
        }
        public int CResourceId
        {
            get; set;
        }  
        public int Country
        {
            get; set;
        }
        public bool IMAP
        {
            get; set;
        }  
        public bool POP
        {
            get; set;
        }  
        public bool MAPI
        {
            get; set;
        }  
        public bool OWA
        {
            get; set;
        }    
        public int MailboxSize
        {
            get; set;
        }    
        public bool HideFromAddressBook
        {
            get; set;
        }    
        public int MaxIncomingMsgSize
        {
            get; set;
        }      
        public int MaxOutgoingMsgSize
        {
            get; set;
        }      
        public string ExistingMailboxUserName
        {
            get;set;
        }  
        public bool IsDisabled
        {
            get;set;
        }    
        public bool IsActivated
        {
            get;set;
        }    
        public string MailboxStatus
        {
            get
            {
                // The checks run in order and the first match wins. IsDisabled true with
                // IsActivated also true still gives "disabled"; both false gives "notactivated".
                string status = "";

                // Status gives the captions (the panel's Localizer).
                if (IsDisabled)
                    status = Status("list-exgmailboxes", "disabled");
                else
                    if (IsActivated)
                    status = Status("list-exgmailboxes", "enabled");
                else
                    status = Status("list-exgmailboxes", "notactivated");
                return status;
            }
        }  
        public string EmailAddress
        {
            get
            {
                return RecipientName + "@" + MailDomainName;
            }
        }    
        public string PrimarySMTPAddress
        {
            get;set;
        }  
        /// <summary>
        /// The stored type is first split into words (SplitCapital) and then compared against
        /// fixed English texts. Both "Mail User" and "User" map to the same MailUser
        /// caption. Any other value returns an empty string, not the raw type.
        /// </summary>
        public string MailboxTypeDisplay
        {
            get
            {
                string mbxType = "";
                switch (MailboxType.SplitCapital())
                {
                    // C# string switch matching is exact and case-sensitive, so only these three
                    // spellings of the split text return a caption.
                    case "Mail User":
                        mbxType = Web.Common.Localizer.T("list-exgmailboxes", "MailUser");
                        break;
                    case "User":
                        mbxType = Web.Common.Localizer.T("list-exgmailboxes", "MailUser");
                        break;
                    case "Shared Mailbox":
                        mbxType = Web.Common.Localizer.T("list-exgmailboxes", "SharedMailbox");
                        break;
                    default:
                        break;
                }
                return mbxType;
            }
        }  
        public string MailboxSizeStr
        {
            get
            {

                // The size text is formatted by ExchangeServer.GetMailboxSizeString from the raw
                // MailboxSize integer; this model holds no unit of its own.
                return ExchangeServer.GetMailboxSizeString(MailboxSize);
            }
        } 
        /// <summary>
        /// UIHint makes MVC render this nested model with the "GeneralProfile" editor or display
        /// template.
        /// </summary>
        [UIHint("GeneralProfile")]
        public ExgUserGeneralProfileModel GeneralProfile
        { get;set; }
        public int ServerRoleId
        {
            get; set;
        }
        public int OrganizationId
        {
            get; set;
        }
        public string OrganizationName
        {
            get; set;
        }
        public string Flag
        { get; set; }
        public int ProhibitSend
        {
            get; set;
        }
        public int WarnAt
        {
            get; set;
        }
        public string SAMAccount
        { get; set; }
        public bool MailboxLitigationHoldEnabled
        {
            get; set;
        }
        public int ArchiveMailboxId
        {
            get; set;
        }
        public string MailboxDatabase
        {
            get; set;
        }
        public string OfficeLocation
        {
            get; set;
        }
        public string SubOU
        {get;set;}
        public string ExtSubOuPath
        {
            get; set;
        }
        public string OrganizationMSOLId
        {
            get; set;
        }
       public string LinkedMasterAccount
        {
            get; set;
        }
         public bool IsNewLinkedMasterAccount
        {
            get; set;
        }
         public string LinkedMailDomainName
        {
            get; set;
        }
         public int ActiveDirectoryTrustId
        {
            get; set;
        }
         public string MasterAccount
        {
            get; set;
        }
         /// <summary>
         /// Required only when IsNewLinkedMasterAccount is true. It reuses message key JS1, the
         /// same key DisplayName uses.
         /// </summary>
         [RequiredIf("IsNewLinkedMasterAccount", Operator.EqualTo, true, "list-exgmailboxes", "JS1")]
         public string MasterDisplayName
        {
            get; set;
        }

        public string ArchiveName { get; set; }
        public bool ArchiveStatus { get; set; }
        public MailboxQuotaModel Archivequota { get; set; }
        public bool CheckAction { get; set; }
        public List<SelectListItem> DatabaseCultures { get; set; }
        public string DomainAndDisplayName { get; set; }
        public string ExchangeAlias { get; set; }
        public bool IsOffice365User { get; set; }
        public int MailboxPlanId { get; set; }
        public List<Office365DomainAndDisplayNameModel> Office365DomainAndDisplayNames { get; set; }
        /// <summary>The Office 365 organization's id; an Exchange organization posts it empty (kept empty, not null).</summary>
        [System.ComponentModel.DataAnnotations.DisplayFormat(ConvertEmptyStringToNull = false)]
        public string Office365OrganizationMSOLId { get; set; }
        public MailboxQuotaModel Quota { get; set; }
        public IEnumerable<SelectListItem> SGlobalUserAccounts { get; set; }
        public int UserMailboxId { get; set; }
        public string UserPrincipalName { get; set; }

        public List<BRARENEX.Web.Models.Organizations.TenantDomainModel> Office365TenantDomains { get; set; }

        public string ArchiveDatabaseName { get; set; }
        public string Comment { get; set; }
        public int DatabaseId { get; set; }
        public int ExchMailboxServerId { get; set; }
        public string MailboxDescription { get; set; }
        public string PrincipalName { get; set; }
        /// <summary>
        /// Each archive quota appears as a MailboxQuotaModel, a byte count and a Check flag. This
        /// class sets none of them from another, so any caller that reads one must fill it itself.
        /// </summary>
        public long ArchivequotaBytes { get; set; }
        public bool ArchivequotaCheck { get; set; }
        public MailboxQuotaModel Archiveissuewarningquota { get; set; }
        public long ArchiveissuewarningquotaBytes { get; set; }
        public bool ArchiveissuewarningquotaCheck { get; set; }
        public bool UseDatabaseQuotaDefaults { get; set; }
        public int ExgMailboxArchiveId { get; set; }
        public int ExchDatabaseId { get; set; }
        public string ArchivequotaRange { get; set; }
        public string ArchivequotaRange1 { get; set; }
        public string IssueWarningArchiveQuotaRange { get; set; }
        public string IssueWarningArchiveQuotaRange1 { get; set; }

        public List<ExgOrganizationServerModel> ExchangeServers { get; set; }
        public List<string> OrganizationunitPath { get; set; }
        public List<int> ExchangeServerRoles { get; set; }
            /// <summary>
        /// The user part of the mailbox's user principal name (DomainAndDisplayName is "user@domain").
        /// </summary>
        public string UserName => string.IsNullOrEmpty(DomainAndDisplayName) ? DomainAndDisplayName : DomainAndDisplayName.Split('@')[0];

        /// <summary>
        /// The domain of the mailbox's user principal name (the mail domain when DomainAndDisplayName has none).
        /// </summary>
        public string UPNSuffix => DomainAndDisplayName != null && DomainAndDisplayName.Contains("@") ? DomainAndDisplayName.Substring(DomainAndDisplayName.IndexOf('@') + 1) : MailDomainName;

        /// <summary>
        /// The first and last name of the mailbox's user, as the back end's add takes them.
        /// </summary>
        public string FirstName { get; set; }
        public string LastName { get; set; }
}
}
