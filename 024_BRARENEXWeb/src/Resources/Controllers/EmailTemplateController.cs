namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's e-mail templates and mail settings (EmailTemplatesController, prefix
    /// "panel-email-conf/email-templates"; the mail delivery settings under "panel-email-conf"). A
    /// {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class EmailTemplateController
    {
        public const string GetAllEmailTemplates = "panel-email-conf/email-templates";
        public const string GetEmailTemplatesSettings = "panel-email-conf/email-templates/settings";
        public const string SaveMailSettings = "panel-email-conf/email-templates/settings";
        public const string SaveAdvanceMailSettings = "panel-email-conf/email-templates/advance-settings";
        public const string GetAdvanceMailSettings = "panel-email-conf/email-templates/advance-settings/{templateName}";
        public const string GetMailDeliverySettings = "panel-email-conf/mail-deilvery-settings";
        public const string SaveMailDeliverySettings = "panel-email-conf/mail-deilvery-settings";
        public const string UpdateEmailTemplate = "panel-email-conf/email-templates/{emailTemplateId}";
        public const string DeleteEmailTemplate = "panel-email-conf/email-templates/{emailTemplateId}";
        public const string SendMail = "panel-email-conf/mail-deilvery-settings/test";
    }
}
