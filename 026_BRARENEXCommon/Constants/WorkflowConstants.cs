namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Limits of the back end's scheduled work.
    /// </summary>
    public static class WorkflowConstants
    {
        /// <summary>
        /// The most unprocessed emails one run of the mail service sends.
        /// </summary>
        public const int RESEND_EMAIL_LIMIT = 50;
    }
}
