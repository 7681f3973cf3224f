/*
 * Describes one virtual directory of a website, adding runtime, app pool, basic authentication and
 * system user fields to CommonWebsitePropertiesDto. Two update flags and ApiUserId carry
 * IgnoreDataMember, so serializers honoring that attribute skip them.
 */
using BRARENEX.Workflow.Apis.Attributes.Validation;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class VirtualDirectoryDto: CommonWebsitePropertiesDto
    {
        public int WebsiteId { get; set; }
        /// <summary>
        /// Required fails on null, empty or whitespace-only names.
        /// </summary>
        [Required]
        public string VirtualDirectoryName { get; set; }
        public bool Exists { get; set; }
        public string ManagedRuntimeVersion { get; set; }
        public bool IsAppPoolDedicated { get; set; }
        [IgnoreDataMember]
        public bool VDUpdate { get; set; }
        public bool AllowBasicAuthentication { get; set; }
        [IgnoreDataMember]
        public bool PasswordProtectedUpdate { get; set; }
        /// <summary>
        /// Allows 1 to 10 letters, digits, underscores or hyphens: "web_user1" passes, "web user"
        /// fails. Null or empty passes this check, leaving presence to RequiredIf.
        /// </summary>
        [RegularExpression("^[A-Za-z0-9_-]{1,10}$")]
        [RequiredIf("AllowBasicAuthentication", Operator.EqualTo, true, "10000000")]
        public string SystemUser { get; set; }
        /// <summary>
        /// Carries the same RequiredIf arguments as SystemUser, so both depend on
        /// AllowBasicAuthentication alike.
        /// </summary>
        [RequiredIf("AllowBasicAuthentication", Operator.EqualTo, true, "10000000")]
        public string SystemUserPass { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public int ServerRoleId { get; set; }
        public string DomainControllerName { get; set; }
        public VirtualDirectoryDto()
        {

        }
    }
}
