namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's sent-email log (EmailsController, prefix
    /// "panel-email-conf/emails"). A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class EmailsController
    {
        public const string GetAllEmails = "panel-email-conf/emails";
        public const string DeleteEmail = "panel-email-conf/emails/{emailId}";
        public const string DeleteAllEmails = "panel-email-conf/emails/delete-all";
        public const string DeleteSentToEmail = "panel-email-conf/emails/sent-to/{toaddress}";
        public const string DeleteEmailType = "panel-email-conf/emails/email-type/{emailtype}";
        public const string DeleteSentBefore = "panel-email-conf/emails/sent-before/{sentbefore}";
        public const string GetEmailDetails = "panel-email-conf/emails/{emailId}";
        public const string ResendEmail = "panel-email-conf/emails/{emailId}/resend";
        public const string SendMailForWebsiteCreation = "panel-email-conf/emails/website";
    }
}
