/*
 * Holds the filter and paging fields for searching email templates.
 */
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.EmailTemplates
{
    public class EmailTemplateSearchDto : Shared.PaginationDto
    {
        public string DisplayName { get; set; }

        /// <summary>
        /// Left out by serializers that honor data-contract attributes.
        /// </summary>
        [IgnoreDataMember]
        public int UserId { get; set; }

        public int LanguageId { get; set; }

        public string SystemName { get; set; }
    }
}
