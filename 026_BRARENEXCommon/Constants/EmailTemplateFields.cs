namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The tags of an alert email's template that its dynamic fields fill.
    /// </summary>
    public static class EmailTemplateFields
    {
        public const string NameToReplace = "{{name}}";
        public const string TitleToReplace = "{{title}}";
        public const string AlertMsgToReplace = "{{alert_message}}";
        public const string ConfirmationMsgToReplace = "{{confirmation_message}}";
    }
}
