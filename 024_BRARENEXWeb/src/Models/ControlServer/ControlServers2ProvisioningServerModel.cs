namespace BRARENEX.Web.Models.ControlServer
{
    using static BRARENEX.Web.Common.Localizer;
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// Control servers2 provisioning servers model.
    /// </summary>
    public class ControlServers2ProvisioningServerModel : StatusModel
    {
        /// <summary>
        /// Parameterless constructor, so the MVC model binder and JSON deserializers can create the
        /// model. It assigns nothing, so the get-only ProvisioningDisplayName and TaskNameString
        /// stay null, as does the private Caption; get-only auto-properties can only be set inside
        /// a constructor.
        /// </summary>
        public ControlServers2ProvisioningServerModel()
        {
        }

        /// <summary>
        /// Gets or sets Caption.
        /// </summary>
        private CaptionDelegate Caption { get; set; }

        /// <summary>
        /// Gets or sets ControlServerId.
        /// </summary>
        public int ControlServerId { get; set; }

        /// <summary>
        /// Gets or sets ControlServerDisplayName.
        /// </summary>
        public string ControlServerDisplayName { get; set; }

        /// <summary>
        /// Gets or sets ServerId.
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// Gets or sets ProvisioningServerDisplayName.
        /// </summary>
        public string ProvisioningServerDisplayName { get; set; }

        /// <summary>
        /// Gets or sets ProvisioningServerIP.
        /// </summary>
        public string ProvisioningServerIP { get; set; }       

        /// <summary>
        /// Gets ProvisioningDisplayName.
        /// </summary>
        public string ProvisioningDisplayName { get; }

        /// <summary>
        /// Gets or sets TaskName.
        /// </summary>
        public string TaskName { get; set; }

        /// <summary>
        /// Gets TaskNameString.
        /// </summary>
        public string TaskNameString { get; }
    }
}
