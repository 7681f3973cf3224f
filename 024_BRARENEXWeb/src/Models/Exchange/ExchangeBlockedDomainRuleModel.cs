using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation.Enums;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Screen model for one rule that blocks mail from listed sender patterns; both the pattern
    /// list and the reject text are required before the form validates.
    /// </summary>
    public class ExchangeBlockedDomainRuleModel : TemplateModel
    {
        /// <summary>
        ///     Blocked domain rule Id
        /// </summary>
        public int BlockedDomainId { get; set; }

        public string RuleName { get; set; }

        public string SentToScope { get; set; }

        /// <summary>
        ///     The sender address patterns to block
        /// </summary>
        [LocalizedRequired("add-blockeddomainrule", "JS1")]
        public string FromAddressMatchesPatterns { get; set; }

        /// <summary>
        ///     The text sent back when a message is rejected
        /// </summary>
        [LocalizedRequired("add-blockeddomainrule", "JS2")]
        public string RejectMessageReasonText { get; set; }

        /// <summary>
        ///     Is true if the rule is enabled
        /// </summary>
        public Boolean Enabled { get; set; } = true;

        /// <summary>
        /// Organization id
        /// </summary>
        public int OrganizationId { get; set; }

        /// <summary>
        ///     The logged on client
        /// </summary>
        public int OwnerId { get; set; }


        #region Template Attributes

        /// <summary>
        ///     Is true while the rule has not been saved yet (it has no BlockedDomainId)
        /// </summary>
        public bool IsNew { get { return BlockedDomainId <= 0; } }

        /// <summary>
        /// Gets the blocked domain rule status.
        /// </summary>
        /// <value>
        /// The blocked domain rule status.
        /// </value>
        public string Status
        {
            get
            {
                // A rule that has not been saved yet shows as disabled even though Enabled
                // defaults to true, so new rows never appear active in the grid.
                if (IsNew || !Enabled)
                {
                    return
                        KendoGridHelper.RenderHTMLGridStatusLabel(KendoGridHelper.TextCssClass(Constants.Status.Disabled));
                }

                // The status is returned as rendered label HTML for the grid, not as plain text.
                return KendoGridHelper.RenderHTMLGridStatusLabel(KendoGridHelper.TextCssClass(Constants.Status.Enabled));
            }
        }

        /// <summary>
        ///     Sent to scope
        /// </summary>
        public string SentToScopeDisplayName { get { return Resources.Resources.ResourceManager.GetString(Constants.DisplayText.ValidationResource.BlockedDomainRuleScope + SentToScope) ; } }
        /// <summary>
        ///     Is true if the user is editing the blocked domain rule
        /// </summary>
        public bool IsUpdate { get; set; } = true;
        #endregion
    }
}
