namespace BRARENEX.Web.Models.Servers
{
    using System;
    using System.Web;

    using BRARENEX.Web.Attributes.Validation;
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// The server for softaculous admin model.
    /// </summary>
    public class ServerforSoftaculousAdminModel : TemplateModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the ServerId
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// Gets or sets the ServerRoleId
        /// </summary>
        public int ServerRoleId { get; set; }

        /// <summary>
        /// Gets or sets the SystemName
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets the DisplayName
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the ServerIp
        /// </summary>
        public string ServerIp { get; set; }

        /// <summary>
        /// Gets or sets the ApiBasePath
        /// </summary>
        public string ApiBasePath { get; set; }

        /// <summary>
        /// Gets or sets the SoftAdminPath
        /// </summary>
        public string SoftAdminPath { get; set; }

        /// <summary>
        /// Gets DisplayNameString
        /// </summary>
        public string DisplayNameString
        {
            // The value is computed on each read and never stored, so it follows later property
            // changes.
            get
            {
                return string.Concat("(", this.ServerRoleId, ")", this.DisplayName, "-", this.ServerIp).Replace(".", "#");
            }
        }


        #endregion
    }
}
