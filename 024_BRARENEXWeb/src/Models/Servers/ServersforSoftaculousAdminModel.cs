namespace BRARENEX.Web.Models.Servers
{
    using System.Collections.Generic;

    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// The servers for softaculous admin model.
    /// </summary>
    public class ServersforSoftaculousAdminModel : TemplateModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the Servers
        /// </summary>
        public IList<ServerforSoftaculousAdminModel> Servers { get; set; }

        /// <summary>
        /// Gets or sets the TotalRecords
        /// </summary>
        public int TotalRecords { get; set; }

        #endregion
    }
}
