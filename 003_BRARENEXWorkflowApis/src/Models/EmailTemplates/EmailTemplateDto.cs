/*
 * Carries one email template between the API and its callers: its tags, body, subject and
 * language, plus the status fields inherited from the shared base.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.EmailTemplates
{
    public class EmailTemplateDto : Shared.StatusDto
    {
        public IList<EmailTagsDto> EmailTags { get; set; }

        public int EmailTemplateId { get; set; }

        /// <summary>
        /// Validation rejects a null, empty or whitespace-only display name.
        /// </summary>
        [Required]
        public string DisplayName { get; set; }

        public string SystemName { get; set; }

        public string Body { get; set; }

        /// <summary>
        /// The subject of the mails made from the template.
        /// </summary>
        public string Subject { get; set; }

        public int LanguageId { get; set; }

        public int UserId { get; set; }
    }
}
