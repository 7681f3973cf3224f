using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    /// <summary>
    /// One trust setup as exchanged over the API; the Required fields must be present for model
    /// validation to pass.
    /// </summary>
    public class ActiveDirectoryDto
        : StatusDto
    {
        public int ActiveDirectoryTrustId { get; set; }
        [Required]
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        public string DisplayName { get; set; }
        [Required]
        public string DomainController { get; set; }
        [Required]
        public string ADAdmin { get; set; }
        [Required]
        public string ADAdminPassword { get; set; }
        [Required]
        public string RootOU { get; set; }
        public string ServerIp { get; set; }
        public string ServerName { get; set; }
        /// <summary>
        /// Excluded from DataContract serialization, so callers cannot read or set it through that
        /// serializer.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }
        public int OrganizationCount { get; set; }
        public bool IsDeleted { get; set; }

        /// <summary>
        /// What IsValidTrustedActiveDirectory answers for a valid trust.
        /// </summary>
        public const string EmptyError = "";

        /// <summary>
        /// The message of what makes the trust invalid (a root OU that is not a distinguished
        /// name), or EmptyError.
        /// </summary>
        public static string IsValidTrustedActiveDirectory(ActiveDirectoryDto input)
        {
            var rootOu = input?.RootOU ?? "";
            return rootOu.IndexOf("DC=", System.StringComparison.OrdinalIgnoreCase) >= 0 ? EmptyError : Resources.Messages.InvalidRootOu;
        }
    }
}
