namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Fixed values the Exchange models show and look up with.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Status names of a rule, as <see cref="Shared.KendoGridHelper.TextCssClass"/> takes them.
        /// </summary>
        public static class Status
        {
            public const string Enabled = "Enabled";

            public const string Disabled = "Disabled";
        }

        /// <summary>
        /// Prefixes of the keys of displayed texts.
        /// </summary>
        public static class DisplayText
        {
            /// <summary>
            /// Keys of the panel's general strings (<see cref="Resources.Resources"/>).
            /// </summary>
            public static class ValidationResource
            {
                /// <summary>
                /// Followed by a blocked domain rule's SentToScope value (e.g. "InOrganization"),
                /// the key of that scope's display name.
                /// </summary>
                public const string BlockedDomainRuleScope = "BlockedDomainRuleScope_";
            }
        }
    }
}
