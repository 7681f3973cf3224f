/*
 * Carries a request to change a system user's password. Validation requires both the password and
 * the user name.
 */
namespace BRARENEX.Workflow.Apis.Models.Website
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using Newtonsoft.Json;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    public class SysUserChangePasswordDto : StatusDto
    {
        /// <summary>
        /// This field, like the other IgnoreDataMember fields below, is skipped by serializers that
        /// honor that attribute. Those serializers neither read these values from a payload nor
        /// write them out.
        /// </summary>
        [IgnoreDataMember]
        public int ServerId { get; set; }

        [IgnoreDataMember]
        public int WebsiteId { get; set; }

        [Required]
        public string Password { get; set; }

        [Required]
        public string SysUser { get; set; }

        /// <summary>
        /// Left out of the JSON when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VirtualDirectoryName { get; set; }

        [IgnoreDataMember]
        public string WebsiteName { get; set; }
        [IgnoreDataMember]
        public string WebserverConfigFile { get; set; }

        [IgnoreDataMember]
        public string DcName { get; set; }      

    }
}
