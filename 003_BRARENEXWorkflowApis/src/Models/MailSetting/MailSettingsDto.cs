/*
 * Holds one template's mail options: template identity, recipient choices, an extra CC address,
 * and a default-on flag.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailSetting
{
    public class MailSettingsDto : StatusDto
    {
        public int TemplateId { get; set; }
        public string TemplateSystemName { get; set; }
        public string TemplateName { get; set; }

        public bool SendMailToAllUsers { get; set; } = true;
        public bool SendMailToMe { get; set; } = true;
        [RegularExpression(@"^\S+@\S+\.\S+$")]
        public string CCTo { get; set; }
        public int ToThisUser { get; set; }
        public bool DefaultOn { get; set; } = true;
    }
}
