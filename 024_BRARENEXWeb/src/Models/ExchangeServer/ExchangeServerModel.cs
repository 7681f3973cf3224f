/*
 * Describes one mail server by adding domain, host, role, version, edition and data path fields to
 * the inherited domain controller model. Each settable property passes its new value, its old
 * value and its name to AddPropertyMessage as a Changed message before storing, the same pattern
 * the policy model uses. Two read-only properties derive display text: OutLookAnywhere comes from
 * the stored flag, and CasName from a localized label.
 */
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using LocalizationHelper = BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Models.ExchangeServer
{
    public class ExchangeServerModel : DomainControllerModel
    {
        private string _domain;
        private string _clientAccessServer;
        private string _mailboxServer;
        private string _displayVersion;
        private string _edition;
        private string _hostName;
        /// <summary>
        /// Starts as true, so OutLookAnywhereEnabled reads true and OutLookAnywhere reads "Enabled"
        /// until a caller sets false. That first change passes "False" as the new value and "True"
        /// as the old one.
        /// </summary>
        private bool _externalEnabled = true;
        private string _exVersionNumber;
        private string _dataPath;
        private string _dataPathEx;

        public string Domain
        {
            get { return _domain; }
            set
            {
                AddPropertyMessage(value, _domain, ViewHelper.GetProperty(x => x.Domain), MessageType.Changed, LocalizationHelper.Localize);
                _domain = value;
            }
        }

        /// <summary>
        /// Despite the Is prefix, both role properties are strings and are passed to the message
        /// untouched, not as booleans.
        /// </summary>
        public string IsClientAccessServer
        {
            get { return _clientAccessServer; }
            set
            {
                AddPropertyMessage(value, _clientAccessServer, ViewHelper.GetProperty(x => x.IsClientAccessServer), MessageType.Changed, LocalizationHelper.Localize);
                _clientAccessServer = value;
            }
        }

        public string IsMailboxServer
        {
            get { return _mailboxServer; }
            set
            {
                AddPropertyMessage(value, _mailboxServer, ViewHelper.GetProperty(x => x.IsMailboxServer), MessageType.Changed, LocalizationHelper.Localize);
               _mailboxServer = value;
            }
        }

        public string AdminDisplayVersion
        {
            get { return _displayVersion; }
            set
            {
                AddPropertyMessage(value, _displayVersion, ViewHelper.GetProperty(x => x.AdminDisplayVersion), MessageType.Changed, LocalizationHelper.Localize);
                _displayVersion = value;
            }
        }

        public string Edition
        {
            get { return _edition; }
            set
            {
                AddPropertyMessage(value, _edition, ViewHelper.GetProperty(x => x.Edition), MessageType.Changed, LocalizationHelper.Localize);
                _edition = value;
            }
        }

        public string HostName
        {
            get { return _hostName; }
            set
            {
                AddPropertyMessage(value, _hostName, ViewHelper.GetProperty(x => x.HostName), MessageType.Changed, LocalizationHelper.Localize);
                _hostName = value;
            }
        }

        public bool OutLookAnywhereEnabled
        {
            get { return _externalEnabled; }
            set
            {
                AddPropertyMessage(value.ToString(), _externalEnabled.ToString(), ViewHelper.GetProperty(x => x.OutLookAnywhereEnabled), MessageType.Changed, LocalizationHelper.Localize);
                _externalEnabled = value;
            }
        }
        /// <summary>
        /// ExchangeVersion is stored separately from AdminDisplayVersion; setting one does not
        /// update the other.
        /// </summary>
        public string ExchangeVersion
        {
            get { return _exVersionNumber; }
            set
            {
                AddPropertyMessage(value, _exVersionNumber,
                    ViewHelper.GetProperty(x => x.ExchangeVersion), MessageType.Changed,
                    LocalizationHelper.Localize);
                _exVersionNumber = value;
            }
        }
        public string DataPath
        {
            get { return _dataPath; }
            set
            {
                AddPropertyMessage(value, _dataPath,
                    ViewHelper.GetProperty(x => x.DataPath), MessageType.Changed,
                    LocalizationHelper.Localize);
                _dataPath = value;
            }
        }
        /// <summary>
        /// DataPathEx is a second, independent path string; nothing here derives it from DataPath.
        /// </summary>
        public string DataPathEx
        {
            get { return _dataPathEx; }
            set
            {
                AddPropertyMessage(value, _dataPathEx,
                    ViewHelper.GetProperty(x => x.DataPathEx), MessageType.Changed,
                    LocalizationHelper.Localize);
                _dataPathEx = value;
            }
        }
        /// <summary>
        /// Returns a label fixed by its localization key, not the value of IsClientAccessServer.
        /// </summary>
        public string CasName { get { return LocalizationHelper.Localize(LocalizationKeyConstants.GetByKey("Common-Labels", "JS24")); } }

        /// <summary>
        /// Read-only, with no setter, so it cannot be bound back; it always mirrors
        /// _externalEnabled.
        /// </summary>
        public string OutLookAnywhere
        {
            // Unlike CasName, these two strings are not localized, so they stay in English
            // whatever the user's language.
            get { return _externalEnabled ? "Enabled" : "Disabled"; }
        }

    }
}
