namespace BRARENEX.Web.Models.MailSettings
{
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// A test mail to send: the delivery settings to try and the address it goes to.
    /// </summary>
    public class SendEmailModel : TemplateModel
    {
        public MailDeliverySettingsModel SetDeliveryModel { get; set; }

        public string ToAddress { get; set; }
    }
}
