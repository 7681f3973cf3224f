namespace BRARENEX.Web.Models.ControlServer
{
    using System.Collections.Generic;
    using BRARENEX.Web.Attributes.Validation;
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// Control server update Model.
    /// </summary>
    public class ControlServerUpdateModel : TemplateModel
    {
        /// <summary>
        /// Gets or sets servers List.
        /// </summary>
        public IList<int> ServersList { get; set; }

        /// <summary>
        /// Gets or sets control server Id.
        /// </summary>
        public int ControlServerId { get; set; }

        /// <summary>
        /// Gets or sets system name.
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets control server Ip.
        /// </summary>
        [LocalizedRequired("control-server", "JS8")]
        public string ControlServerIP { get; set; }

        /// <summary>
        /// Gets or sets control Server friendly name.
        /// </summary>
        public string FriendlyName { get; set; }  

        /// <summary>
        /// Gets or sets Url.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets UserId
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets ForAllProvisioningServers.
        /// </summary>
        public bool ForAllProvisioningServers { get; set; }

        /// <summary>
        /// Gets or sets UserName.
        /// </summary>
        public string UserName { get; set; }

        #region What the control server page saves together

        public ControlServerModel ControlServer { get; set; }
        public ProvisioningServerModel ProvisioningServer { get; set; }

        /// <summary>
        /// The general operation the control server runs for the provisioning server.
        /// </summary>
        public ControlServersOperationModel GeneralOperation { get; set; }

        /// <summary>
        /// The repository the operation writes to.
        /// </summary>
        public BRARENEX.Web.Models.Repositories.RepositoryModel BackupRepository { get; set; }

        #endregion

    }
}
