using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailSetting
{
    /// <summary>
    /// Mail Setting List
    /// </summary>
    public class MailSettingsListDto : StatusDto
    {
        /// <summary>
        /// The element type is MailSettingsDto, not MailDeliverySettingsDto; the list stays null
        /// until it is assigned.
        /// </summary>
        private IList<MailSettingsDto> _mailSettings;
        private int _totalRecords;

        /// <summary>
        /// Gets or sets the mail delivery settingss.
        /// </summary>
        /// <value>
        /// The mail delivery settingss.
        /// </value>
		public IList<MailSettingsDto> MailSettings
        {
            get => _mailSettings;
            set => _mailSettings = value;
        }

        /// <summary>
        /// Gets or sets the mail delivery settingss count.
        /// </summary>
        /// <value>
        /// The mail delivery settingss count.
        /// </value>
		public int TotalRecords
        {
            // Can be larger than the number of items in MailSettings, so it is not tied to the
            // list's Count.
            get => _totalRecords;
            set => _totalRecords = value;
        }
    }
}
