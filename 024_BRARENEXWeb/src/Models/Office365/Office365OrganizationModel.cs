/*
 * Carries one Office 365 organization between the MVC views and server code: tenant identity,
 * contact address, owner, package choice, server placement and usage totals. Validation attributes
 * on the properties decide which form fields must be filled, with error text looked up by page key
 * and code. The defaults of AddForMe and IsDisabled decide what a freshly built model requires and
 * how it starts out.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Resource;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Office365
{
    public class Office365OrganizationModel : TemplateModel
    {
        #region Properties

        private CaptionDelegate Caption { get; set; }

        public int OrganizationId { get; set; }
        public List<string> Regions { get; set; }

        /// <summary>
        /// Marked required, with its error text keyed by page add-office365org and code JS1; each
        /// required field below uses the same page key with its own code.
        /// </summary>
        [LocalizedRequired("add-office365org", "JS1")]
        public string DefaultDomain { get; set; }
        [LocalizedRequired("add-office365org", "JS2")]
        public string AddressLine1 { get; set; }
        /// <summary>
        /// Unlike AddressLine1, these address parts carry no validation attribute, so they may stay
        /// null.
        /// </summary>
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        [LocalizedRequired("add-office365org", "JS4")]
        public string FirstName { get; set; }
        [LocalizedRequired("add-office365org", "JS5")]
        public string LastName { get; set; }
        [LocalizedRequired("add-office365org", "JS6")]
        public string EmailAddress { get; set; }
        [LocalizedRequired("add-office365org", "JS7")]
        public string PhoneNumber { get; set; }
        [LocalizedRequired("add-office365org", "JS8")]
        public string ZipCode { get; set; }
        public string Region { get; set; }
        public string Country { get; set; }

        public IList<ResourceModel> Resources { get; set; }
        public IList<SubscriptionModel> Subscriptions { get; set; }

        public string State { get; set; }
        public string NewState { get; set; }
        public string ExistingState { get; set; }
        public string IsExisting { get; set; }
        public int ServerRoleId { get; set; }
        [LocalizedRequired("add-office365org", "JS9")]
        public string SystemName { get; set; }
        public string MailServerType { get; set; }
        public string Provider { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// Required only when AddForMe equals false; since AddForMe starts true, a new model passes
        /// without an owner name. Its message comes from the add-registereddomain page's keys
        /// rather than this form's.
        /// </summary>
        [RequiredIf("AddForMe", Operator.EqualTo, false, "add-registereddomain", "JS2")]
        public string OwnerName { get; set; }
        /// <summary>
        /// Defaults to true, which keeps the OwnerName requirement switched off until the form
        /// posts false.
        /// </summary>
        public bool AddForMe { get; set; } = true;
        public bool IsDisabled { get; set; } = true;
        public string OrganizationMSOLId { get; set; }
        public string PrimaryDomainPrefix { get; set; }
        /// <summary>
        /// These counts are set on their own, apart from the Resources and Subscriptions lists, so
        /// a caller must fill them.
        /// </summary>
        public int TotalMailDomains { get; set; }
        public int TotalMailboxes { get; set; }
        public int TotalOffice365Users { get; set; }
        public int TotalSubscriptions { get; set; }
        /// <summary>
        /// With this setting Json.NET leaves ServerName out of serialized output when it is null,
        /// rather than writing a null entry.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }
        public string BillingCycleType { get; set; }

        /// <summary>
        /// The kind of server the tenant is made on (SettingsHelper.ServerTypes; 9 for Office 365).
        /// </summary>
        public int ServerTypeID { get; set; }
        public int CompanyID { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }

        /// <summary>
        /// The tenant's administrator (user@prefix.onmicrosoft.com once the default domain is given), and the
        /// domain controller's user where one is named.
        /// </summary>
        public string UserName { get; set; }
        public string DCUserName { get; set; }
        public bool isAddSharedMailBox { get; set; }

        /// <summary>
        /// The package the tenant is sold in (ConstantValues.Office365Package...) and those offered.
        /// </summary>
        public string Office365Package { get; set; }
        /// <summary>
        /// Options offered for Office365Package; the chosen value itself is held in the string
        /// property above.
        /// </summary>
        public List<SelectListItem> Office365PackageList { get; set; }
        public bool IsB2BEnabled { get; set; }

        /// <summary>
        /// The activity blocks the organization's page may show.
        /// </summary>
        public List<SelectListItem> UserCuesBlockTypes { get; set; }
        #endregion

    }
}
