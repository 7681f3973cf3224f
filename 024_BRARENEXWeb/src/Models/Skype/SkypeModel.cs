using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Form and row model for one organization; the validation attributes take localized messages
    /// from the resource group and key they name.
    /// </summary>
    public class SkypeOrganizationModel : TemplateModel
    {
        public int OrganizationId { get; set; }
        public int ServerRoleId { get; set; }

        /// <summary>
        /// Required only while OrganizationId is below 1, so a new organization must be named but
        /// an edit of an existing one may leave the name empty.
        /// </summary>
        [RequiredIf("OrganizationId", Operator.LessThan, 1,"add-sipdomain","JS2")]
        public string OrganizationName { get; set; }
        

        [LocalizedRequired("add-sipdomain", "JS1")]
        public string SIPDomain { get; set; }

        public string SystemName { get; set; }
        public string Provider { get; set; }

        public int OwnerId { get; set; }

        /// <summary>
        /// Required only when AddForMe is false, that is, when the organization is added on behalf
        /// of another owner.
        /// </summary>
        [RequiredIf("AddForMe", Operator.EqualTo, false, "add-registereddomain", "JS2")]
        public string OwnerName { get; set; }
        /// <summary>
        /// Defaults to true, so OwnerName is optional unless the form clears this flag.
        /// </summary>
        public bool AddForMe { get; set; } = true;
        public bool IsDisabled { get; set; } = true;

        public bool IsDomainGrid { get; set; } = true;
        public string DomainName { get; set; }

        public string MailServerType { get; set; }
        /// <summary>
        /// Has no setter and no initializer, so it always stays null.
        /// </summary>
        public string DisplayProviders { get; }

        public int TotalSIPDomains { get; set; }
        public int TotalSkypeUsers { get; set; }

        /// <summary>
        /// Left out of the JSON when null instead of being written as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }

        public int ProviderId { get; set; }

        /// <summary>
        /// The organization the enable form posts (AddSkypeOrganization): its name, Skype role and
        /// SIP domain, with the users to enable in it, typed in (Users) or as CSV lines
        /// "user name,display name" (EndUserCsvFileData).
        /// </summary>
        public SkypeOrganizationModel Organization { get; set; }
        public IList<SkypeUserModel> Users { get; set; }
        public string EndUserCsvFileData { get; set; }
        /// <summary>
        /// The organization's sign-up state (OrganizationStatus); Temporary while it is saved for later.
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// Saves the form without finishing the sign-up (its SIP domain is not added yet).
        /// </summary>
        public bool IsSaveLater { get; set; }
    }

    public class SkypeOrganizationsModel : PaginationModel
    {
        public IList<SkypeOrganizationModel> Organizations { get; set; }
        public int TotalRecords { get; set; }
    }

    public class SkypeOrganizationSearchModel : PaginationModel
    {
        public SkypeOrganizationSearchModel()
        {
        }

        /// <summary>
        /// The organizations of the owner of this name (all the caller sees when empty).
        /// </summary>
        public SkypeOrganizationSearchModel(string ownerName)
        {
            OwnerName = ownerName;
        }

        public int OwnerId { get; set; }
        public string Flag { get; set; }
        public string SystemName { get; set; }
        public string RoleName { get; set; }
        public string OwnerName { get; set; }
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
    }


    public class SkypeSIPDomainModel : TemplateModel
    {
        public int SIPDomainId { get; set; }

        [LocalizedRequired("add-sipdomain", "JS1")]
        public string SIPDomainName { get; set; }

        public int OrganizationId { get; set; }
        public int ServerRoleId { get; set; }
        public int UserCount { get; set; }
        public int OwnerId { get; set; }
        public string MeetSimpleURL { get; set; }
        /// <summary>
        /// The Skype server the domain's users are enabled on.
        /// </summary>
        public int ServerId { get; set; }
        public string OwnerName { get; set; }
        public string OrganizationName { get; set; }

        public bool RemoveThis { get; set; } = true;
    }

    public class SkypeSIPDomainsModel : PaginationModel
    {
        public IList<SkypeSIPDomainModel> SipDomains { get; set; }
        public int TotalRecords { get; set; }
    }
}
