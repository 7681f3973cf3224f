/*
 * Describes one parked domain linked to a website through WebsiteId, with inherited StatusDto
 * fields.
 */
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class ParkedDomainDto: StatusDto
    {
        public int ParkedDomainId { get; set; }
        /// <summary>
        /// Required fails on null, empty or whitespace-only names.
        /// </summary>
        [Required]
        public string ParkedDomainName { get; set; }
        public int WebsiteId { get; set; }
        /// <summary>
        /// AddedBy and DeletedBy carry IgnoreDataMember, so serializers honoring it neither read
        /// nor write them.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }
        [IgnoreDataMember]
        public int DeletedBy { get; set; }
        public ParkedDomainDto()
        { }
    }
}
