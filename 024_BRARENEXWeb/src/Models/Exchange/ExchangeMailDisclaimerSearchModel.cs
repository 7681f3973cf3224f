namespace BRARENEX.Web.Models.Exchange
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
    public class ExchangeMailDisclaimerSearchModel : PaginationModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the organization identifier.
        /// </summary>
        /// <value>
        /// The organization identifier.
        /// </value>
        public int OrganizationId { get; set; }

        /// <summary>
        /// Gets or sets the flag.
        /// </summary>
        /// <value>
        /// The flag.
        /// </value>
        public string Flag { get; set; }
        #endregion
    }
}
