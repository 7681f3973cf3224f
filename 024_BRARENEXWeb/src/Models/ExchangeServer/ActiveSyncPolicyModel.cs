/*
 * Carries one mobile device policy for the panel's forms and lists. Most named settings use a
 * setter that first hands the inherited AddPropertyMessage the incoming value, the value still
 * held in the field and the property's name as a Changed message, and only then overwrites the
 * field. Booleans and the role id go through ToString first. PolicyId, IsUpdate and the long block
 * of auto-properties store values without that call. The alias properties forward to tracked ones,
 * so setting an alias still records a message. IsDefaultStr is a read-only localized label.
 */
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Shared;
using LocalizationHelper = BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Models.ExchangeServer
{
    /// <summary>
    /// AddPropertyMessage comes from TemplateModel. In every tracked setter the lambda given to
    /// ViewHelper.GetProperty selects the very property being set, so a copied setter must have its
    /// lambda changed as well, or its messages will carry the wrong name.
    /// </summary>
    public class ActiveSyncPolicyModel : TemplateModel
    {
        private string _name;

        /// <summary>
        /// These five policy values are held as strings, so the model does no numeric parsing or
        /// range checks on lengths, intervals or counts.
        /// </summary>
        private string _devicePasswordExpiration;
        private string _devicePasswordHistory;
        private string _maxInactivityTimeDeviceLock;
        private string _devicePolicyRefreshInterval;
        private string _minDevicePasswordLength;
        /// <summary>
        /// _deviceEncryptionEnabled backs the bool RequireDeviceEncryption, not the string
        /// auto-property DeviceEncryptionEnabled further down; the two are separate values.
        /// </summary>
        private bool _deviceEncryptionEnabled;
        private bool _allowNonProvisionableDevices;
        private bool _alphanumericDevicePasswordRequired;
        private bool _attachmentsEnabled;
        private bool _allowSimpleDevicePassword;
        private bool _devicePasswordEnabled;
        private bool _isDefault;
        private bool _passwordRecoveryEnabled;
        /// <summary>
        /// _roleId backs ServerRoleId and, through that property, the ServerType alias as well.
        /// </summary>
        private int _roleId;
        private int _policyId;

        /// <summary>
        /// The explicit false only matches the default. IsUpdate is a plain flag whose setter
        /// records no message.
        /// </summary>
        private bool _isUpdate = false;
        /// <summary>
        /// Name is the only property here with the LocalizedRequired attribute, which is given a
        /// localization section and key. The PolicyName alias reads and writes the same value.
        /// </summary>
        [Attributes.Validation.LocalizedRequired("activesync-policy", "JS1")]
        public string Name
        {
            get { return _name; }
            // AddPropertyMessage runs before the assignment, so _name still holds the old value
            // when it is read. Swapping the two lines would pass the new value twice. Renaming a
            // policy from "A" to "B" passes "B" as the new value and "A" as the old one.
            set
            {
                AddPropertyMessage(value, _name, ViewHelper.GetProperty(x => x.Name), MessageType.Changed, LocalizationHelper.Localize);
                _name = value;
            }
        }

        public string DevicePasswordExpiration
        {
            get { return _devicePasswordExpiration; }
            set
            {
                AddPropertyMessage(value, _devicePasswordExpiration, ViewHelper.GetProperty(x => x.DevicePasswordExpiration), MessageType.Changed, LocalizationHelper.Localize);
                _devicePasswordExpiration = value;
            }
        }

        public string DevicePasswordHistory
        {
            get { return _devicePasswordHistory; }
            set
            {
                AddPropertyMessage(value, _devicePasswordHistory, ViewHelper.GetProperty(x => x.DevicePasswordHistory), MessageType.Changed, LocalizationHelper.Localize);
                _devicePasswordHistory = value;
            }
        }

        public string MaxInactivityTimeDeviceLock
        {
            get { return _maxInactivityTimeDeviceLock; }
            set
            {
                AddPropertyMessage(value, _maxInactivityTimeDeviceLock, ViewHelper.GetProperty(x => x.MaxInactivityTimeDeviceLock), MessageType.Changed, LocalizationHelper.Localize);
                _maxInactivityTimeDeviceLock = value;
            }
        }

        public string MinDevicePasswordLength
        {
            get { return _minDevicePasswordLength; }
            set
            {
                AddPropertyMessage(value, _minDevicePasswordLength, ViewHelper.GetProperty(x => x.MinDevicePasswordLength), MessageType.Changed, LocalizationHelper.Localize);
                _minDevicePasswordLength = value;
            }
        }

        public string DevicePolicyRefreshInterval
        {
            get { return _devicePolicyRefreshInterval; }
            set
            {
                AddPropertyMessage(value, _devicePolicyRefreshInterval, ViewHelper.GetProperty(x => x.DevicePolicyRefreshInterval), MessageType.Changed, LocalizationHelper.Localize);
                _devicePolicyRefreshInterval = value;
            }
        }

        public bool AllowNonProvisionableDevices
        {
            get { return _allowNonProvisionableDevices; }
            // Booleans are passed as text. Switching from false to true sends "True" as the new
            // value and "False" as the old one.
            set
            {
                AddPropertyMessage(value.ToString(), _allowNonProvisionableDevices.ToString(), ViewHelper.GetProperty(x => x.AllowNonProvisionableDevices), MessageType.Changed, LocalizationHelper.Localize);
                _allowNonProvisionableDevices = value;
            }
        }

        public bool DevicePasswordEnabled
        {
            get { return _devicePasswordEnabled; }
            set
            {
                AddPropertyMessage(value.ToString(), _devicePasswordEnabled.ToString(), ViewHelper.GetProperty(x => x.DevicePasswordEnabled), MessageType.Changed, LocalizationHelper.Localize);
                _devicePasswordEnabled = value;
            }
        }

        public bool AlphanumericDevicePasswordRequired
        {
            get { return _alphanumericDevicePasswordRequired; }
            set
            {
                AddPropertyMessage(value.ToString(), _alphanumericDevicePasswordRequired.ToString(), ViewHelper.GetProperty(x => x.AlphanumericDevicePasswordRequired), MessageType.Changed, LocalizationHelper.Localize);
                _alphanumericDevicePasswordRequired = value;
            }
        }

        public bool PasswordRecoveryEnabled
        {
            get { return _passwordRecoveryEnabled; }
            set
            {
                AddPropertyMessage(value.ToString(), _passwordRecoveryEnabled.ToString(), ViewHelper.GetProperty(x => x.PasswordRecoveryEnabled), MessageType.Changed, LocalizationHelper.Localize);
                _passwordRecoveryEnabled = value;
            }
        }

        /// <summary>
        /// The property and field names differ here. The message is built with the
        /// RequireDeviceEncryption lambda, while the value lives in _deviceEncryptionEnabled.
        /// </summary>
        public bool RequireDeviceEncryption
        {
            get { return _deviceEncryptionEnabled; }
            set
            {
                AddPropertyMessage(value.ToString(), _deviceEncryptionEnabled.ToString(), ViewHelper.GetProperty(x => x.RequireDeviceEncryption), MessageType.Changed, LocalizationHelper.Localize);
                _deviceEncryptionEnabled = value;
            }
        }

        public bool AttachmentsEnabled
        {
            get { return _attachmentsEnabled; }
            set
            {
                AddPropertyMessage(value.ToString(), _attachmentsEnabled.ToString(), ViewHelper.GetProperty(x => x.AttachmentsEnabled), MessageType.Changed, LocalizationHelper.Localize);
                _attachmentsEnabled = value;
            }
        }

        public bool AllowSimpleDevicePassword
        {
            get { return _allowSimpleDevicePassword; }
            set
            {
                AddPropertyMessage(value.ToString(), _allowSimpleDevicePassword.ToString(), ViewHelper.GetProperty(x => x.AllowSimpleDevicePassword), MessageType.Changed, LocalizationHelper.Localize);
                _allowSimpleDevicePassword = value;
            }
        }

        public bool IsDefault
        {
            get { return _isDefault; }
            set
            {
                AddPropertyMessage(value.ToString(), _isDefault.ToString(), ViewHelper.GetProperty(x => x.IsDefault), MessageType.Changed, LocalizationHelper.Localize);
                _isDefault = value;
            }
        }

        public int ServerRoleId
        {
            get { return _roleId; }
            // Ints are converted with ToString too, so a role id changing from 0 to 2 passes "2"
            // and "0".
            set
            {
                AddPropertyMessage(value.ToString(), _roleId.ToString(), ViewHelper.GetProperty(x => x.ServerRoleId), MessageType.Changed, LocalizationHelper.Localize);
                _roleId = value;
            }
        }

        /// <summary>
        /// PolicyId and IsUpdate skip AddPropertyMessage, so changing them leaves no change message
        /// from this class.
        /// </summary>
        public int PolicyId
        {
            get { return _policyId; }
            set { _policyId = value; }
        }

        public bool IsUpdate
        {
            get { return _isUpdate; }
            set { _isUpdate = value; }
        }

        /// <summary>
        /// Returns the same localized label whatever IsDefault holds; it reads no field of the
        /// model.
        /// </summary>
        public string IsDefaultStr { get { return LocalizationHelper.Localize(LocalizationKeyConstants.GetByKey("Common-Labels", "JS30")); } }


        /// <summary>
        /// The policy's name, default flag, simple passwords and server role as the panel's pages
        /// name them.
        /// </summary>
        public string PolicyName { get => Name; set => Name = value; }
        /// <summary>
        /// Each alias calls its tracked property, so setting IsDefaultPolicy runs IsDefault's
        /// setter and its AddPropertyMessage call. Setting both a property and its alias calls
        /// AddPropertyMessage twice for the same field.
        /// </summary>
        public bool IsDefaultPolicy { get => IsDefault; set => IsDefault = value; }
        public bool AllowSimpleDevicePasswords { get => AllowSimpleDevicePassword; set => AllowSimpleDevicePassword = value; }
        /// <summary>
        /// ServerType is another name for ServerRoleId; both read and write _roleId.
        /// </summary>
        public int ServerType { get => ServerRoleId; set => ServerRoleId = value; }

        /// <summary>
        /// The device settings of the policy the panel's form shows and the list's password columns.
        /// </summary>
        public bool AllowBrowser { get; set; }
        /// <summary>
        /// These auto-properties have no explicit field and never call AddPropertyMessage, so
        /// editing them produces no change message, unlike the tracked settings above.
        /// </summary>
        public bool AllowCamera { get; set; }
        public bool AllowCameraSync { get; set; }
        public bool AllowConsumerEmail { get; set; }
        public bool AllowDesktopSync { get; set; }
        public bool AllowExternalDeviceManagement { get; set; }
        public bool AllowFileSync { get; set; }
        public bool AllowHTMLEmail { get; set; }
        public bool AllowInternetSharing { get; set; }
        public bool AllowIrDA { get; set; }
        public bool AllowMobileOTAUpdate { get; set; }
        public bool AllowRemoteDesktop { get; set; }
        public bool AllowSMIMESoftCerts { get; set; }
        public bool AllowStorageCard { get; set; }
        public bool AllowTextMessaging { get; set; }
        public bool AllowUnsignedApplications { get; set; }
        public bool AllowUnsignedInstallationPackages { get; set; }
        public bool AllowWiFi { get; set; }
        public bool RequireEncryptedSMIMEMessages { get; set; }
        public bool RequireManualSyncWhenRoaming { get; set; }
        public bool RequireSignedSMIMEMessages { get; set; }
        public bool RequireStorageCardEncryption { get; set; }
        public bool UNCAccessEnabled { get; set; }
        public bool WSSAccessEnabled { get; set; }
        public bool PasswordExpiresNever { get; set; }
        /// <summary>
        /// From here the settings are strings, so sizes, counts, filters and algorithm choices are
        /// kept unparsed, and each stays null until assigned.
        /// </summary>
        public string AllowBluetooth { get; set; }
        public string AllowSMIMEEncryptionAlgorithmNegotiation { get; set; }
        public string ApprovedApplicationList { get; set; }
        public string UnapprovedInROMApplicationList { get; set; }
        /// <summary>
        /// This is unrelated to RequireDeviceEncryption despite the name, so this string and that
        /// bool can disagree.
        /// </summary>
        public string DeviceEncryptionEnabled { get; set; }
        public string MaxAttachmentSize { get; set; }
        public string MaxCalendarAgeFilter { get; set; }
        public string MaxDevicePasswordFailedAttempts { get; set; }
        public string MaxEmailAgeFilter { get; set; }
        public string MaxEmailBodyTruncationSize { get; set; }
        public string MaxEmailHTMLBodyTruncationSize { get; set; }
        public string MinDevicePasswordComplexCharacters { get; set; }
        public string RequireEncryptionSMIMEAlgorithm { get; set; }
        public string RequireSignedSMIMEAlgorithm { get; set; }
        public string UniversalAccessMode { get; set; }
        public string PasswordComplexity { get; set; }
        /// <summary>
        /// PasswordExpires, PasswordHistory and PasswordExpiresNever are separate from
        /// DevicePasswordExpiration and DevicePasswordHistory; nothing in this class keeps them in
        /// step.
        /// </summary>
        public string PasswordExpires { get; set; }
        public string PasswordHistory { get; set; }
        /// <summary>
        /// ServerName is a plain string and is not derived from ServerType or ServerRoleId.
        /// </summary>
        public string ServerName { get; set; }
    }
}
