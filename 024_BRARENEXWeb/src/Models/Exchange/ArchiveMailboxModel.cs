/*
 * Holds an archive mailbox's settings for views and posted forms, on top of TemplateModel. Quotas
 * appear in several shapes side by side: display strings, integer values, byte counts with check
 * flags, and MailboxQuotaModel objects, and nothing here keeps them in step. OrganizationMailboxId
 * reads and writes MailboxId, so both names bind to one value. IsUpdate and IsEnabled start true.
 */
using System.Web.Mvc;
using System.Collections.Generic;
namespace BRARENEX.Web.Models.Exchange
{
    #region Using Directives

    using System.ComponentModel.DataAnnotations;

    using BRARENEX.Web.Attributes.Validation;
    using BRARENEX.Web.Models.Shared;

    #endregion

    public class ArchiveMailboxModel : TemplateModel
    {
        #region Public Properties

        public string ArchiveDatabase { get; set; }

        public string ArchiveName { get; set; }

        public string ArchiveQuota { get; set; }

        public string ArchiveWarningQuota { get; set; }

        public string ArchiveMailboxSize { get; set; }

        public string IsDisabledArchiveMailbox { get; set; }

        /// <summary>
        /// Marked required through LocalizedRequired, whose message is found by the two keys given;
        /// the warning quota value below has no such rule.
        /// </summary>
        [LocalizedRequired("add-user", "JS1")]
        public int ArchiveQuotaValue { get; set; }

        public int ArchiveWarningQuotaValue { get; set; }

        public string MailboxDatabase { get; set; }

        public int MailboxId { get; set; }

        /// <summary>
        /// The organization's mailbox the archive belongs to (MailboxId).
        /// </summary>
        public int OrganizationMailboxId { get => MailboxId; set => MailboxId = value; }


        public string ArchiveMailboxDatabase { get; set; }


        public string ArchiveMailboxName { get; set; }


        public int ArchiveMailboxWarningLevel { get; set; }


        public int CResourceId { get; set; }


        public string Status { get; }

        /// <summary>
        /// Starts true, and stays true unless a caller or the posted form sets it false.
        /// </summary>
        public bool IsUpdate
        {
            get;
            set;
        } = true;

        public int ServerRoleId { get; set; }

        public string MailboxServerType { get; set; }

        public string MailDomainName { get; set; }

        public string OrganizationMSOLId { get; set; }

        /// <summary>
        /// Also starts true; a posted form that omits this field leaves it true.
        /// </summary>
        public bool IsEnabled
        {
            get;
            set;
        } = true;
        #endregion

        public string ArchiveDisplayName { get; set; }
        public List<ExchangeDatabaseNamesModel> DatabaseName { get; set; }
        public string DisplayName { get; set; }
        public int ExgMailboxArchiveId { get; set; }
        public int LiveArchiveDefaultQuota { get; set; }
        public int OrganizationId { get; set; }

        public string ArchiveDatabaseName { get; set; }
        public string Comment { get; set; }
        public int DatabaseId { get; set; }
        public int ExchMailboxServerId { get; set; }
        public string MailboxDescription { get; set; }
        public string PrincipalName { get; set; }
        /// <summary>
        /// Byte count and check flag for the archive quota, held apart from both the Archivequota
        /// object and the ArchiveQuota strings.
        /// </summary>
        public long ArchivequotaBytes { get; set; }
        public bool ArchivequotaCheck { get; set; }
        // A field, not a property: the form binder matches names case-blind, and this shares its name with ArchiveQuota.
        public MailboxQuotaModel Archivequota;
        public MailboxQuotaModel Archiveissuewarningquota { get; set; }
        /// <summary>
        /// Byte count and check flag for the archive warning quota, held apart from the
        /// Archiveissuewarningquota object.
        /// </summary>
        public long ArchiveissuewarningquotaBytes { get; set; }
        public bool ArchiveissuewarningquotaCheck { get; set; }
        public bool UseDatabaseQuotaDefaults { get; set; }

        public List<ExgOrganizationServerModel> ExchangeServers { get; set; }
    }
}
