namespace BRARENEX.Web.Models.Exchange
{
    #region References

    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Web;
    using Attributes.Validation;
    using Shared;
    using static BRARENEX.Web.Common.Localizer;

    #endregion

    /// <summary>
    /// Represents a MailDisclaimerModel
    /// </summary>
    /// <seealso cref="BRARENEX.Web.Models.Shared.TemplateModel" />
    public class ExchangeMailDisclaimerModel : TemplateModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        /// <value>
        /// The caption.
        /// </value>
        private CaptionDelegate Caption { get; set; }

        /// <summary>
        /// Gets or sets the organization identifier.
        /// </summary>
        /// <value>
        /// The organization identifier.
        /// </value>
        public int OrganizationId { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the recipient location.
        /// </summary>
        /// <value>
        /// The recipient location.
        /// </value>
        public string RecipientLocation { get; set; }

        /// <summary>
        /// Gets or sets the disclaimer text.
        /// </summary>
        /// <value>
        /// The disclaimer text.
        /// </value>
        public string DisclaimerText { get; set; }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>
        /// The location.
        /// </value>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets the fallback action.
        /// </summary>
        /// <value>
        /// The fallback action.
        /// </value>
        public string FallbackAction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is disabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is disabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsDisabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is update.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is update; otherwise, <c>false</c>.
        /// </value>
        public bool IsUpdate { get; set; }

        /// <summary>
        /// Gets the status of the mail disclaimer.
        /// </summary>
        /// <value>
        /// The status of the mail disclaimer.
        /// </value>
        public string MailDisclaimerStatus
        {
            // The two labels differ in case ("Disabled" and "active"). Views or scripts that
            // compare this text may depend on the exact spelling, so check them before changing
            // either value.
            get
            {
                return this.IsDisabled ? "Disabled" : "active";
            }
        }

        /// <summary>
        /// This gives the display label for the scope of the disclaimer rule, derived only from
        /// RecipientLocation.
        /// </summary>
        public string SentToScopeDisplayName
        {
            // Only the exact value "ExternalToOrganization" produces "Senders", compared with
            // CurrentCultureIgnoreCase so that "externaltoorganization" also matches. Every other
            // value, including null, empty or an unknown location, falls back to "Recipients".
            get
            {
                // string.Equals does not throw on a null RecipientLocation and simply returns
                // false. Because the comparison uses the current culture, the match could vary
                // with the culture of the request thread.
                return string.Equals(this.RecipientLocation, "ExternalToOrganization", StringComparison.CurrentCultureIgnoreCase) ? "Senders" : "Recipients";
            }
        }
        #endregion
    }
}
