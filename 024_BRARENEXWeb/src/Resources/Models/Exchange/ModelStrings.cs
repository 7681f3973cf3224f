namespace BRARENEX.Web.Resources.Models.Exchange
{
    /// <summary>
    /// Validation messages of the Exchange models (ErrorMessageResourceType of their attributes).
    /// </summary>
    public static class ModelStrings
    {
        /// <summary>
        /// Required field; {0} is the field's display name.
        /// </summary>
        public static string Required
        {
            get { return "The {0} field is required."; }
        }

        /// <summary>
        /// Too long a text; {0} is the field's display name, {1} the maximum length.
        /// </summary>
        public static string Length
        {
            get { return "The {0} field must be at most {1} characters long."; }
        }
    }
}
