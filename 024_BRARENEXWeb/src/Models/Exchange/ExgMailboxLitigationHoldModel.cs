/*
 * Holds one mailbox's litigation hold settings for a form: whether the hold is on, its retention
 * URL and comment, its duration as text and as a number, its owner and database, and the
 * organization it belongs to. Each property only reads and writes its value.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExgMailboxLitigationHoldModel : TemplateModel
    {
        private string _DisplayName;
        private int _MailboxId;
        private bool _LitigationHoldEnabled;
        private string _RetentionUrl;
        private string _RetentionComment;
        /// <summary>
        /// The duration is held twice, as text here and as the Duration integer below. Nothing here
        /// keeps the two in step, so a caller that sets one must set the other if both are read.
        /// </summary>
        private string _LitigationHoldDuration;
        private int _Duration;
        private int _OrganizationId;
        private string _OrganizationMSOLId;


        public string DisplayName { get => _DisplayName; set => _DisplayName = value; }
        public int MailboxId { get => _MailboxId; set => _MailboxId = value; }
        public bool LitigationHoldEnabled { get => _LitigationHoldEnabled; set => _LitigationHoldEnabled = value; }
        public string RetentionUrl { get => _RetentionUrl; set => _RetentionUrl = value; }
        public string RetentionComment { get => _RetentionComment; set => _RetentionComment = value; }
        public string LitigationHoldDuration { get => _LitigationHoldDuration; set => _LitigationHoldDuration = value; }
        public int Duration { get => _Duration; set => _Duration = value; }
        public int OrganizationId { get => _OrganizationId; set => _OrganizationId = value; }
        public string OrganizationMSOLId { get => _OrganizationMSOLId; set => _OrganizationMSOLId = value; }

        /// <summary>
        /// Auto-properties with no backing field, unlike the rest, but they read and write the same
        /// way.
        /// </summary>
        public string Database { get; set; }
        public string LitigationHoldOwner { get; set; }
    }
}
