/*
 * Carries one mail template's recipient settings, identified by template name, system name and id,
 * along with the user list offered for choosing a recipient.
 */
namespace BRARENEX.Web.Models.MailSettings
{
    using System.Collections.Generic;
    using BRARENEX.Web.Models.User;

    public class MailSettingsModel
    {
        public string TemplateName { get; set; }

        public string TemplateSystemName { get; set; }

        public int TemplateId { get; set; }

        public bool SendMailToAllUsers { get; set; }

        public bool SendMailToMe { get; set; }

        public string CCTo { get; set; }

        public IList<UserModel> Users { get; set; }

        public int ToThisUser { get; set; }
    }
}
