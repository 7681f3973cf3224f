namespace BRARENEX.Workflow.Apis
{
    /// <summary>
    /// Validation messages named by the DTOs through ErrorMessageResourceType and
    /// ErrorMessageResourceName.
    /// </summary>
    public static class MsgResource
    {
        /// <summary>
        /// Shown when credentials are posted to a custom menu link without the user name variable.
        /// </summary>
        public static string UserNameVarError
        {
            get { return "The user name variable is required when credentials are posted."; }
        }

        /// <summary>
        /// Shown when credentials are posted to a custom menu link without the password variable.
        /// </summary>
        public static string UserPasswordVarError
        {
            get { return "The password variable is required when credentials are posted."; }
        }
    }
}
