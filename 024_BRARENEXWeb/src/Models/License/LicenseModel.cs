/*
 * Carries licence information as plain auto-properties on top of TemplateModel: the key and
 * contact details, per-feature switches and limits, demo and grace-period state, validation
 * results, roles, and the server and hardware details a key is activated for. No member has logic,
 * so each value is whatever the caller or model binder assigns. Only LicenseKey and EmailAddress
 * carry a validation attribute.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Roles;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.License
{
    public class LicenseModel : TemplateModel
    {
        /// <summary>
        /// An int, so it reads 0 until assigned.
        /// </summary>
        public int ServerId
        {
            get;
            set;
        }

        /// <summary>
        /// Marked with LocalizedRequired, as EmailAddress is; the other contact fields have no such
        /// check.
        /// </summary>
        [LocalizedRequired("licenseManager", "JS1")]
        public string LicenseKey
        {
            get;
            set;
        }

        public string ContactName
        {
            get;
            set;
        }

        public string Company
        {
            get;
            set;
        }

        /// <summary>
        /// Uses the same required-field attribute as LicenseKey but with the "add-user" set instead
        /// of "licenseManager".
        /// </summary>
        [LocalizedRequired("add-user", "JS11")]
        public string EmailAddress
        {
            get;
            set;
        }

        public string Phone
        {
            get;
            set;
        }

        /// <summary>
        /// Held as a number rather than a name, and 0 when unset.
        /// </summary>
        public int Country
        {
            get;
            set;
        }

        /// <summary>
        /// A bool, unlike the int-typed Is* flags that follow.
        /// </summary>
        public bool Activate
        {
            get;
            set;
        }

        /// <summary>
        /// This flag and the later Is* flags are ints, not bools, so readers must compare numbers;
        /// nothing here limits them to 0 or 1.
        /// </summary>
        public int IsExchangeEnabled
        {
            get;
            set;
        }

        public int IsBackupExchange
        {
            get;
            set;
        }

        /// <summary>
        /// Counts and limits are plain ints with no range check, so negative values are accepted as
        /// given.
        /// </summary>
        public int ExchangeRoles
        {
            get;
            set;
        }

        public int ExchangeMailDomains
        {
            get;
            set;
        }

        public int ExchangeMailboxes
        {
            get;
            set;
        }

        public int IsSharePointEnabled
        {
            get;
            set;
        }

        public int IsCSPEnabled
        {
            get;
            set;
        }

        public int SharePointSites
        {
            get;
            set;
        }

        public int SharePointUsers
        {
            get;
            set;
        }

        public int IsDynamicsCRMEnabled
        {
            get;
            set;
        }

        public int IsLyncEnabled
        {
            get;
            set;
        }

        public int LyncSites
        {
            get;
            set;
        }

        public int LyncUsers
        {
            get;
            set;
        }

        public int DynamicsCRMUsers
        {
            get;
            set;
        }

        public int DynamicsCRMSites
        {
            get;
            set;
        }

        public int IsVPSEnabled
        {
            get;
            set;
        }

        public int VirtualMachines
        {
            get;
            set;
        }

        public int IsBESEnabled
        {
            get;
            set;
        }

        public int BlackBerryActivations
        {
            get;
            set;
        }

        public int IsRentalLicense
        {
            get;
            set;
        }

        public int IsClickAppsEnabled
        {
            get;
            set;
        }

        public int IsRBXEnabled
        {
            get;
            set;
        }

        public int SubscribersLimit
        {
            get;
            set;
        }

        public int WebsitesLimit
        {
            get;
            set;
        }

        public int IsVirtualLicense
        {
            get;
            set;
        }

        public int IsDemoLicense
        {
            get;
            set;
        }

        /// <summary>
        /// The expired flag and the remaining-day count are stored separately; the model does not
        /// derive one from the other.
        /// </summary>
        public int IsDemoExpired
        {
            get;
            set;
        }

        public int DemoExpiredRemainingDays
        {
            get;
            set;
        }

        public int IsLocallyActivated
        {
            get;
            set;
        }

        /// <summary>
        /// As with the demo fields, the grace-period flag and its remaining days are set
        /// independently.
        /// </summary>
        public int IsGracePeriodExpired
        {
            get;
            set;
        }

        public int GracePeriodRemainingDays
        {
            get;
            set;
        }

        public string ErrorReason
        {
            get;
            set;
        }

        /// <summary>
        /// A single string rather than a list, null until assigned.
        /// </summary>
        public string ErrorCodes
        {
            get;
            set;
        }

        /// <summary>
        /// Set by the caller, not computed from ErrorReason or ErrorCodes.
        /// </summary>
        public bool IsValid
        {
            get;
            set;
        }

        public int SyncObjects
        {
            get;
            set;
        }

        public int IsDirSyncEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike ServersModel, this and Roles start as null, so readers must allow for that.
        /// </summary>
        public RolesModel EnabledRoles
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as text; no date parsing or format check happens here.
        /// </summary>
        public string SupportPlanDate
        {
            get;
            set;
        }

        public IList<string> Roles
        {
            get;
            set;
        }

        public int CSPUsers
        {
            get;
            set;
        }

        public int AdObjects
        {
            get;
            set;
        }

        public int IsAdEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The server the licence is for, and whether its key is activated.
        /// </summary>
        public LicenseServerModel ServersModel { get; set; } = new LicenseServerModel();

        /// <summary>
        /// Stored apart from the activation state inside ServersModel; nothing here keeps the two
        /// in step.
        /// </summary>
        public bool IsLicenseActivated { get; set; }

        /// <summary>
        /// The address, domain and hardware (processor code, MAC address) a key is activated for.
        /// </summary>
        public string Ip { get; set; }

        /// <summary>
        /// These hardware and domain values are raw strings with no format check and null until
        /// set.
        /// </summary>
        public string DomainName { get; set; }

        public string CPUCode { get; set; }

        public string MacAddress { get; set; }
    }
}
