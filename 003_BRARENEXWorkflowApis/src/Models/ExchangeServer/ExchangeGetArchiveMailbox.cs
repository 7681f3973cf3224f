/*
 * Data shapes for archive mailbox work: a described archive with its quotas and size, a list of
 * those, and request shapes to create, read settings of, and update an archive for a mailbox. Each
 * shape inherits a shared status base, and the described archive inherits a stats base instead.
 * Quotas and sizes are carried as strings throughout.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeArchiveMailboxDto : StatsDto
    {
        public int Id { get; set; }
        public string EmailAddress { get; set; }

        /// <summary>
        /// DataAnnotations validation rejects the object when this, ArchiveQuota or
        /// ArchiveWarningQuota is missing; the other fields may be left empty.
        /// </summary>
        [Required]
        public string ArchiveDatabase { get; set; }
        public string ArchiveName { get; set; }

        [Required]
        public string ArchiveQuota { get; set; }

        [Required]
        public string ArchiveWarningQuota { get; set; }
        public string ArchiveMailboxSize { get; set; }
        public string IsDisabledArchiveMailbox { get; set; }

        /// <summary>
        /// Skipped by serializers that honour data-contract attributes, so the report stays out of
        /// the serialized object.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }

    public class ExchangeArchiveMailboxListDto : StatusDto
    {
        public List<ExchangeArchiveMailboxDto> ArchiveMailboxes { get; set; }
    }

    public class CreateArchiveMailboxDto : StatusDto
    {
        public int MailboxId { get; set; }

        public string ArchiveMailboxDatabase { get; set; }

        public string ArchiveQuota { get; set; }

        public string ArchiveWarningQuota { get; set; }

        public int CResourceId { get; set; }
        public int OwnerId { get; set; }
        public string MailboxServerType { get; set; }

        /// <summary>
        /// Left out of the serialized form, so a value sent in the request body does not reach this
        /// property through such a serializer.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// The domain controller the archive is made through and the tenants it is stamped for.
        /// </summary>
        public int? DomainServerId { get; set; }
        /// <summary>
        /// Nullable, so a missing value stays null rather than turning into zero.
        /// </summary>
        public int? PrimaryTenantId { get; set; }
        public int? AssignedTenantId { get; set; }

        /// <summary>
        /// The alias and name the archive is given.
        /// </summary>
        public string ArchiveAlias { get; set; }
        public string ArchiveName { get; set; }

        /// <summary>
        /// The mailbox's AD user name.
        /// </summary>
        public string Alias { get; set; }
    }

    public class GetArchiveMailboxSettingsDto : StatusDto
    {
        /// <summary>
        /// Also left out of serialization, so this shape serializes without an id.
        /// </summary>
        [IgnoreDataMember]
        public int MailboxId { get; set; }
    }

    public class UpdateArchiveMailboxDto : StatusDto
    {
        public int MailboxId { get; set; }

        /// <summary>
        /// Unlike ExchangeArchiveMailboxDto, these quotas carry no Required attribute, so
        /// validation accepts them empty.
        /// </summary>
        public string ArchiveQuota { get; set; }

        public string ArchiveWarningQuota { get; set; }

        public string ArchiveMailboxDatabase { get; set; }

        public int CResourceId { get; set; }
        public int OwnerId { get; set; }
        public string MailboxServerType { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// The mailbox's AD user name.
        /// </summary>
        public string Alias { get; set; }
    }
}
