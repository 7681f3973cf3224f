namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Gets or sets the control servers configured operation update dto.
    /// </summary>
    public class ControlServerConfiguredOperationUpdateDto
    {
        /// <summary>
        /// Gets or sets the control server identifier.
        /// </summary>
        /// <value>
        /// The control server identifier.
        /// </value>
        [Required(AllowEmptyStrings = false, ErrorMessage = "ControlServerId is required.")]
        public int ControlServerId { get; set; }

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
        /// Gets or sets a value indicating whether [for all provisioning servers].
        /// </summary>
        /// <value>
        /// <c>true</c> if [for all provisioning servers]; otherwise, <c>false</c>.
        /// </value>
        public bool ForAllProvisioningServers { get; set; }
    }
}
