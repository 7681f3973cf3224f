/*
 * Describes SharePoint web templates by id, name and Lcid, and wraps a list of them in a response
 * carrying inherited status members.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.SharePointServer
{
    public class SharePointWebTemplateDto
    {
        public string TemplateId { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Data-annotation validation rejects an instance whose Lcid is null, empty or whitespace.
        /// </summary>
        [Required]
        public string Lcid { get; set; }

        /// <summary>
        /// Data-contract serializers skip this property when reading or writing.
        /// </summary>
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
    }

    public class SharePointWebTemplateListDto : StatusDto
    {
        public System.Collections.Generic.IList<SharePointWebTemplateDto> SharePointWebTemplates { get; set; }
    }
}
