/*
 * View models for the Office 365 user pages: a user form, a paged user list, a search filter, a
 * password form, a licence update form and Skype policy settings. Attributes on the properties
 * drive validation: required fields report a localized message chosen by a page key and a message
 * key, and confirmation fields must equal their password. The search model stores paging only in
 * CurrentPage and PageSize from PaginationModel, and exposes them as a PageModel.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Office365
{
    public class Office365UserModel : TemplateModel
    {
        //UI
        public int O365UserId { get; set; }

        [LocalizedRequired("add-office365user", "JS1")]
        public string UserName { get; set; }

        [LocalizedRequired("add-office365user", "JS2")]
        public string DisplayName { get; set; }

        [LocalizedRequired("add-office365org", "JS4")]
        public string FirstName { get; set; }

        [LocalizedRequired("add-office365org", "JS5")]
        public string LastName { get; set; }

        public int MailDomainId { get; set; }

        public int MailboxId { get; set; }

        public int OrganizationId { get; set; }

        public string OrganizationName { get; set; }

        public string MSOLId { get; set; }

        public int O365SubscriptionId { get; set; }

        public int ServerRoleId { get; set; }

        public string MailDomainName { get; set; }

        public string EmailAddress { get; set; }

        public string ViewEmailAddress { get; set; }

        public string ExistingSubscriptions { get; set; }

        [UIHint("Password")]
        public string Password { get; set; }

        /// <summary>
        /// The confirmation is compared with Password by property name, so renaming Password means
        /// changing this string too.
        /// </summary>
        [UIHint("Password")]
        [EqualTo("Password", "list-exgmailboxes", "JS3")]
        public string ConfirmPassword { get; set; }

        public IList<SubscriptionModel> SelectedSubscriptions { get; set; }

        public List<int> UserSubscriptions { get; set; }

        /// <summary>
        /// Defaults to true, so a newly built model counts as an update unless something sets it to
        /// false.
        /// </summary>
        public bool IsUpdate { get; set; } = true;

        public string UsageLocation { get; set; }

        /// <summary>
        /// The country of UsageLocation (its abbreviation), as the page shows it.
        /// </summary>
        public BRARENEX.Web.Models.Setting.CountryModel UsageLocationCountry { get; set; }

        /// <summary>
        /// The licences Office 365 assigned the user, by SKU part number.
        /// </summary>
        public IList<O365AssignedLicenseModel> AssignedLicenses { get; set; }
    }

    /// <summary>
    /// One licence assigned to an Office 365 user.
    /// </summary>
    public class O365AssignedLicenseModel
    {
        public string SkuPartNumber { get; set; }
    }

    public class O365UsersModel : PaginationModel
    {
        public IList<Office365UserModel> Users { get; set; }

        public int TotalRecords { get; set; }
    }    

    public class Office365UserSearchModel : PaginationModel
    {
        public int OwnerId { get; set; }

        public string UserName { get; set; }

        public int OrganizationId { get; set; }

        public string Flag { get; set; }

        public string LicenseServiceType { get; set; }

        /// <summary>
        /// Defaults to false, so a search that does not set this flag does not ask for an exact
        /// match.
        /// </summary>
        public bool ExactMatch { get; set; } = false;

        /// <summary>
        /// The page asked for: its number and size become CurrentPage and PageSize.
        /// </summary>
        public PageModel PageModel
        {
            // Each read builds a fresh PageModel from the current values, with 0 as its third
            // argument, so changing the returned object does not change this search; set the
            // property again instead.
            get { return new PageModel(CurrentPage, PageSize, 0); }
            // Only Page and PageSize are copied; a null value throws a NullReferenceException
            // here.
            set { CurrentPage = value.Page; PageSize = value.PageSize; }
        }
    }

    public class Office365UserPasswordModel : TemplateModel
    {
        [UIHint("Password")]
        [LocalizedRequired("update-office365user", "JS3")]
        public string Password { get; set; }

        /// <summary>
        /// Checked against Password with the update-office365user message key, and required with
        /// the same message key as Password.
        /// </summary>
        [UIHint("Password")]
        [EqualTo("Password", "update-office365user", "JS4")]
        [LocalizedRequired("update-office365user", "JS3")]
        public string ConfirmPassword { get; set; }

        [Required]
        public int OrganizationId { get; set; }

        [Required]
        public int UserId { get; set; }

        public string UserName { get; set; }        

        /// <summary>
        /// Whether the user is to change the password at the next sign-in.
        /// </summary>
        public bool ChangePasswordAtNextLogon { get; set; }
    }

    /// <summary>
    /// Carries the licence ids picked for one user, along with the organization and usage location.
    /// </summary>
    public class O365UpdateLicenseModel : TemplateModel
    {
        [Required]
        public int O365UserId { get; set; }        

        public List<int> UserLicenses { get; set; }

        public int OrganizationId { get; set; }

        public string UsageLocation { get; set; }
    }

    /// <summary>
    /// Pairs one user id with a list of Skype Online policies for that user.
    /// </summary>
    public class Office365SkypeUserSettingsModel:TemplateModel
    {
        public int O365UserId { get; set; }

        public SkypeOnlineUserPoliciesListModel UserPolicies { get; set; }
    }
}
