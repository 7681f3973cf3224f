using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Delete request identifying a domain by name and type. DomainName carries no Required
    /// attribute, so validation alone does not reject a missing name.
    /// </summary>
    public class DeleteSkypeFederatedDomainDto : StatusDto
    {
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
        public string DomainName { get; set; }

        /// <summary>
        /// Gets or sets the domain type.
        /// </summary>
        /// <value>
        /// The domain type.
        /// </value>
        [Required]
        public string DomainType { get; set; }

        /// <summary>
        /// Gets or sets the server role identifier.
        /// </summary>
        /// <value>
        /// The server role identifier.
        /// </value>
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        /// <summary>
        /// The server role's endpoint the domain was federated through (the endpoint's id is the role's).
        /// </summary>
        [IgnoreDataMember]
        public int ServerEndpointId { get { return ServerRoleId; } set { ServerRoleId = value; } }
	}
}
