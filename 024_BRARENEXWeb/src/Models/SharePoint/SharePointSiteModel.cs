/*
 * Holds the form and display data for one SharePoint site: site settings, storage limits, owner
 * and organization choices, and account credentials. Validation attributes pick their localized
 * messages by a page key and a code. Two read-only properties mirror other fields: SiteName
 * returns SiteTitle and ClickUrl returns Url, so they change only through those setters.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Exchange;

namespace BRARENEX.Web.Models.SharePoint
{
    public class SharePointSiteModel : TemplateModel
    {
        public int SPSiteId { get; set; }
        public int CResourceId { get; set; }
        public int OwnerId { get; set; }
        public string SPHostHeader { get; set; }
        public string SitePath { get; set; }
        public string WebApplication { get; set; }
        /// <summary>
        /// IsSubSite, IsSharePointSiteGrid, IsSslEnabled, CreateAdminSite and AddForMe start as
        /// true, so a newly constructed model has them on unless a caller or the model binder sets
        /// them to false.
        /// </summary>
        public bool IsSubSite { get; set; } = true;
        public bool IsSharePointSiteGrid { get; set; } = true;
        public string SiteName { get { return this.SiteTitle; } }
        [LocalizedRequired("add-sharepointsite", "JS4")]
        public string SPDomain { get; set; }
        public string SiteUrl { get; set; }
        [LocalizedRequired("add-sharepointsite", "JS6")]
        public string Url { get; set; }
        [LocalizedRequired("add-sharepointsite", "JS5")]
        public string SiteTitle { get; set; }
        public string ClickUrl { get { return this.Url; } }
        public string Description { get; set; }
        public bool IsSslEnabled { get; set; } = true;
        public bool CreateAdminSite { get; set; } = true;
        public string WebApplicationUrl { get; set; }
        public int LanguageId { get; set; }
        public string SiteTemplateId { get; set; }
        public int DatabaseStorageSize { get; set; }
        public int MaxDatabaseSize { get; set; }
        public int DatabaseWarningEmailPercentage { get; set; }
        public int OrganizationId { get; set; }
        public int ServerRoleId { get; set; }
        /// <summary>
        /// OrganizationName has a conditional required rule tied to OrganizationId being below 1.
        /// For example, an OrganizationId of 0 brings the rule into play, while 5 does not.
        /// </summary>
        [RequiredIf("OrganizationId", Operator.LessThan, 1, "add-sharepointsite", "JS3")]
        public string OrganizationName { get; set; }
        /// <summary>
        /// OwnerName's rule applies only when AddForMe is false. Because AddForMe defaults to true,
        /// the rule stays off until that flag is cleared.
        /// </summary>
        [RequiredIf("AddForMe", Operator.EqualTo, false, "add-registereddomain", "JS2")]
        public string OwnerName { get; set; }
        public bool AddForMe { get; set; } = true;
        public string MailServerType { get; set; }
        public string SharePointUserName { get; set; }
        public string SharePointUserPassword { get; set; }
        [LocalizedRequired("add-sharepointsite", "JS1")]
        public string UserEmailAddress { get; set; }
        [UIHint("GeneralProfile")]
        public ExgUserGeneralProfileModel GeneralProfile { get; set; }
        [UIHint("Password"), LocalizedRequired("add-user", "JS2")]
        public string Password { get; set; }
        /// <summary>
        /// ConfirmPassword has its own required rule plus an EqualTo rule that compares it with
        /// Password.
        /// </summary>
        [LocalizedRequired("add-user", "JS15")]
        [UIHint("Password"), EqualTo("Password", "add-user", "JS3")]
        public string ConfirmPassword { get; set; }
        public int TotalSiteUsers { get; set; } = 0;
    }
}
