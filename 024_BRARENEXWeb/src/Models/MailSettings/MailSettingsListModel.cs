namespace BRARENEX.Web.Models.MailSettings
{
    using BRARENEX.Web.Models.Shared;
    using System.Collections.Generic;

    public class MailSettingsListModel : TemplateModel
    {
        public MailSettingsListModel()
        {
        }

        /// <summary>
        /// MailSettings holds only the current page, while TotalRecords counts every matching
        /// record for paging.
        /// </summary>
        public IList<MailSettingsModel> MailSettings { get; set; }

        public int TotalRecords { get; set; }

        /// <summary>
        /// The user chose to have the templates' mails sent (the settings are saved only then).
        /// </summary>
        public bool SendMail { get; set; }
    }
}
