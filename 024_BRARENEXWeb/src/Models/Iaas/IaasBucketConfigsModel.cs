namespace BRARENEX.Web.Models.Iaas
{
    #region References

    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using Attributes.Validation;
    using Shared;

    #endregion
    /// <summary>
    /// Represents Configuration Model
    /// </summary>
    public class IaasBucketConfigsModel : PaginationModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the configuration.
        /// </summary>
        /// <value>
        /// The configuration.
        /// </value>
        public IList<IaasBucketConfigModel> IaasBucketConfig { get; set; }

        /// <summary>
        /// Gets or sets the total records.
        /// </summary>
        /// <value>
        /// The total records.
        /// </value>
        public int TotalRecords { get; set; }

        #endregion
    }
}
