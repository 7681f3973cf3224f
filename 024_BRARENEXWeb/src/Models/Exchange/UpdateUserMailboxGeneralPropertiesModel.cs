namespace BRARENEX.Web.Models.Exchange
{
    using System.ComponentModel.DataAnnotations;

    using BRARENEX.Web.Models.Shared;

    public class UpdateUserMailboxGeneralPropertiesModel: TemplateModel
    {
        public int MailboxId { get; set; }

        public string DisplayName { get; set; }

        public string EmailAddress { get; set; }

        public string OrganizationMSOLId { get; set; }

        public int Country { get; set; }

        /// <summary>
        /// Rendered through the GeneralProfile editor or display template.
        /// </summary>
        [UIHint("GeneralProfile")]
        public ExgUserGeneralProfileModel GeneralProfile { get; set; }
    }
}
