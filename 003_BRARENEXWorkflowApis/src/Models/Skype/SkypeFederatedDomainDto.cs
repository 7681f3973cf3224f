using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Request and response model for one allowed or blocked partner domain. DomainType decides
    /// whether ProxyFqdn is required, so validation differs between the two kinds.
    /// </summary>
    public class SkypeFederatedDomainDto : StatusDto
    {
        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        [Required]
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the domain type.
        /// </summary>
        /// <value>
        /// The domain type.
        /// </value>
        [Required]
        public string DomainType { get; set; }

        /// <summary>
        /// Required only when DomainType equals "Allowed"; for any other value, including a
        /// different casing if the comparison is exact, it may be left null.
        /// </summary>
        [RequiredIf("DomainType", Operator.EqualTo, "Allowed")]
        public string ProxyFqdn { get; set; }

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		[Required]
		public string DomainName { get; set; }

        /// <summary>
        /// Gets or sets the server role identifier.
        /// </summary>
        /// <value>
        /// The server role identifier.
        /// </value>
        public int ServerRoleId { get; set; }
	}
}
