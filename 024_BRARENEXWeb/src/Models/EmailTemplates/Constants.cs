namespace BRARENEX.Web.Models.EmailTemplates
{
    /// <summary>
    /// Fixed values of the e-mail template pages.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The id of a record not yet saved.
        /// </summary>
        public const int DefaultLongId = 0;

        /// <summary>
        /// Saved records have ids above this.
        /// </summary>
        public const int MinimumEntityId = 0;

        public const string EmailTemplateController = "EmailTemplate";

        /// <summary>
        /// The action that lists the templates.
        /// </summary>
        public const string ListAction = "Index";
    }
}
