/*
 * Names a mail template and a list of user ids, with two flags that start true.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailSetting
{
    public class AdvanceMailSettingsDto : StatusDto
    {
        public string TemplateName { get; set; }
        public string TemplateSystemName { get; set; }
        public int TemplateId { get; set; }
        public IList<int> UsersList { get; set; }
        /// <summary>
        /// New instances start true, so a caller or deserializer must clear it explicitly to turn
        /// it off.
        /// </summary>
        public bool SendMailsToAllUsers { get; set; } = true;
        public bool DefaultOn { get; set; } = true;
    }
}
