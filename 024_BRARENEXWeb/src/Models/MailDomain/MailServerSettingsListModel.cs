/*
 * Wraps a list of mail server settings in a StatusModel-derived result; the list stays null until
 * set, since the empty constructor assigns nothing.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.MailDomain;
using BRARENEX.Web.Models.Shared;


namespace BRARENEX.Web.Models.MailDomain
{
    public class MailServerSettingsListModel : StatusModel
    {
        public MailServerSettingsListModel()
        { }

        /// <summary>
        /// List of mail server settings.
        /// </summary>
        public IList<MailServerSettingsModel> MailSettingsList
        {
            get;
            set;
        }
    }
}
