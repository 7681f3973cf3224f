namespace BRARENEX.Web.Models.Exchange
{
    #region References

    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using Attributes.Validation;
    using Shared;

    #endregion

    /// <summary>
    /// Represents OrganizationsSync model
    /// </summary>
    public class OrganizationsSyncModel : PaginationModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the organizations.
        /// </summary>
        /// <value>
        /// The organizations.
        /// </value>
        public IList<OrganizationSyncModel> Organizations { get; set; }

        /// <summary>
        /// Gets or sets the total records.
        /// </summary>
        /// <value>
        /// The total records.
        /// </value>
        public int TotalRecords { get; set; }

        /// <summary>
        /// Gets or sets the server role identifier.
        /// </summary>
        /// <value>
        /// The server role identifier.
        /// </value>
        public int ServerRoleId { get; set; }
        #endregion
    }
}
