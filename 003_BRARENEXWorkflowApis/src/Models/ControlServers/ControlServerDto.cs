using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <summary>
    /// Gets or sets the control server dto.
    /// </summary>
    /// <seealso cref="BRARENEX.Workflow.Apis.Models.Shared.StatusDto" />
    public class ControlServerDto : StatusDto
    {
        /// <summary>
        /// Gets or sets the control server identifier.
        /// </summary>
        /// <value>
        /// The control server identifier.
        /// </value>
        public int ControlServerId { get; set; }

        /// <summary>
        /// Gets or sets the server identifier.
        /// </summary>
        /// <value>
        /// The server identifier.
        /// </value>
        public int ServerId { get; set; }

        /// <summary>
        /// Gets or sets the name of the system.
        /// </summary>
        /// <value>
        /// The name of the system.
        /// </value>
        [Required(AllowEmptyStrings = false, ErrorMessage = "System Name is required.")]
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets the name of the friendly.
        /// </summary>
        /// <value>
        /// The name of the friendly.
        /// </value>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Friendly Name is required.")]
        public string FriendlyName { get; set; }

        /// <summary>
        /// Gets or sets the control server ip.
        /// </summary>
        /// <value>
        /// The control server ip.
        /// </value>
        public string ControlServerIp { get; set; }

        /// <summary>
        /// Gets or sets the provisioning server ip.
        /// </summary>
        /// <value>
        /// The provisioning server ip.
        /// </value>
        public string ProvisioningServerIp { get; set; }

        /// <summary>
        /// Gets or sets the name of the domain.
        /// </summary>
        /// <value>
        /// The name of the domain.
        /// </value>
        public string DomainName { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>
        /// The URL.
        /// </value>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the curl path.
        /// </summary>
        /// <value>
        /// The curl path.
        /// </value>
        public string CurlPath { get; set; }

        /// <summary>
        /// Gets or sets the control server root folder.
        /// </summary>
        /// <value>
        /// The control server root folder.
        /// </value>
        public string ControlServerRootFolder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [for all provisioning servers].
        /// </summary>
        /// <value>
        /// <c>true</c> if [for all provisioning servers]; otherwise, <c>false</c>.
        /// </value>
        public bool ForAllProvisioningServers { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is any server configured.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is any server configured; otherwise, <c>false</c>.
        /// </value>
        public bool IsAnyServerConfigured { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is all provisioning server configured.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is all provisioning server configured; otherwise, <c>false</c>.
        /// </value>
        public bool IsAllProvisioningServerConfigured { get; set; }

        /// <summary>
        /// Gets or sets the API user identifier.
        /// </summary>
        /// <value>
        /// The API user identifier.
        /// </value>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// Gets or sets the servers list.
        /// </summary>
        /// <value>
        /// The servers list.
        /// </value>
        public IList<int> ServersList { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is general.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is general; otherwise, <c>false</c>.
        /// </value>
        public bool IsGeneral { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is hidden.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is hidden; otherwise, <c>false</c>.
        /// </value>
        public bool IsHidden { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is primary.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is primary; otherwise, <c>false</c>.
        /// </value>
        public bool IsPrimary { get; set; }

        /// <summary>
        /// The reseller the control server is added for (0: the host's).
        /// </summary>
        public int ResellerId { get; set; }
    }
}
