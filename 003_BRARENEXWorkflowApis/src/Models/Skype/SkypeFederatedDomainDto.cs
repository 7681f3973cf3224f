using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Common.Provisioning.Dtos.Skype;
using Newtonsoft.Json;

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

        /// <summary>
        /// The API user adding the domain.
        /// </summary>
        [JsonIgnore]
        public int ApiUserId { get; set; }

        /// <summary>
        /// The server role's endpoint the domain is federated through (the endpoint's id is the role's).
        /// </summary>
        public int ServerEndpointId { get { return ServerRoleId; } set { ServerRoleId = value; } }

        /// <summary>
        /// The federated domain, the name kept on the Skype side for DomainName.
        /// </summary>
        [JsonIgnore]
        public string FederatedDomain { get { return DomainName; } set { DomainName = value; } }

        /// <summary>
        /// The access proxy's port.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// The role type (service) of the endpoint the domain was added through.
        /// </summary>
        public int SkypeServiceId { get; set; }

        /// <summary>
        /// What the Skype server does with the domain: its DomainType (allowed or blocked).
        /// </summary>
        [JsonIgnore]
        public string SkypeAction => DomainType;

        /// <summary>
        /// The domain as the Skype for Business agent takes it.
        /// </summary>
        [JsonIgnore]
        public SkypeFederatedDomainPDto DomainDetails => new SkypeFederatedDomainPDto { Domain = DomainName, ProxyFQDN = ProxyFqdn, Port = Port == 0 ? (int?)null : Port };
	}
}
