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
    /// Represents MailDisclaimers model
    /// </summary>
    public class ExchangeMailDisclaimersModel : PaginationModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the mail disclaimers.
        /// </summary>
        /// <value>
        /// The mail disclaimers.
        /// </value>
        public IList<ExchangeMailDisclaimerModel> MailDisclaimers { get; set; }

        /// <summary>
        /// Gets or sets the total records.
        /// </summary>
        /// <value>
        /// The total records.
        /// </value>
        public int TotalRecords { get; set; }

        /// <summary>
        /// Gets or sets the organization identifier.
        /// </summary>
        /// <value>
        /// The organization identifier.
        /// </value>
        public int OrganizationId { get; set; }

        #endregion
    }
}
