namespace BRARENEX.Web.Models.Iaas
{
    #region References

    using System.Web;
    using System.Web.UI;
    using Attributes.Validation;
    using Shared;

    #endregion
    /// <summary>
    /// Represents Configuration Model
    /// </summary>
    /// <seealso cref="BRARENEX.Web.Models.Shared.PaginationModel" />
    public class IaasBucketConfigSearchModel : PaginationModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the configuration identifier.
        /// </summary>
        /// <value>
        /// The configuration identifier.
        /// </value>
        public int IaasBucketConfigId { get; set; }

        /// <summary>
        /// Gets or sets the name of the bucket.
        /// </summary>
        /// <value>
        /// The name of the bucket.
        /// </value>
        public string BucketName { get; set; }
        #endregion
    }
}
