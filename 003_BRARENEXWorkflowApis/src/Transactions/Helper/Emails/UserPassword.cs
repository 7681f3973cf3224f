/*
 * Holds a login name, a password and two flags, each flag tied to a start/end token pair marking a
 * template section.
 */
namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    using Attributes;

    public class UserPassword
    {
        /// <summary>
        /// Both flags default to true, so a new instance has both sections flagged unless a caller
        /// clears one.
        /// </summary>
        [ComplexEmailTag(Start = "{{details_start_get_password}}", End = "{{details_end_get_password}}")]
        public bool SendPassword { get; set; } = true;

        [ComplexEmailTag(Start = "{{details_start_forgot_password}}", End = "{{details_end_forgot_password}}")]
        public bool ForgotPassword { get; set; } = true;

        [SimpleEmailTag(Name = "{{login_name}}")]
        public string LoginName { get; set; }

        [SimpleEmailTag(Name = "{{login_password}}")]
        public string Password { get; set; }
    }
}
