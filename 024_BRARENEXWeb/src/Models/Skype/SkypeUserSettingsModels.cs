/*
 * View models for a Skype user's settings pages and for bulk user import, each derived from
 * TemplateModel. They carry the general profile, call forwarding, enabled state and imported user
 * rows between forms and the back end. Two read-only properties are derived rather than stored:
 * SkypeUserStatusModel.UserEnabled negates IsDisabled, and SkypeBulkUserModel.IsErrorExists
 * negates IsFeasible. SkypeBulkUsersListModel groups the imported rows with the organization and
 * server pool they target.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeGeneralProfileModel: TemplateModel
    {
        public int SkypeUserId { get; set; }

        /// <summary>
        /// The user's general profile as the back end's route reads and changes it (skype/users/{id}/general-profile).
        /// </summary>
        public string UserName { get; set; }
        public string UserPrincipalName { get; set; }
        public string DisplayName { get; set; }
        public string InvitationEmailId { get; set; }
        public bool UseCommonDisplayNumber { get; set; }
        public bool EnterpriseVoiceEnabled { get; set; }
        public string AccountLocation { get; set; }
        public string CountryAbbr { get; set; }
        public string UrgentCallingSite { get; set; }
        /// <summary>
        /// UIHint makes MVC display and editor templates render this property with the template
        /// named GeneralProfile instead of the default one for its type.
        /// </summary>
        [UIHint("GeneralProfile")]
        public ExgUserGeneralProfileModel GeneralProfile { get; set; }
    }
    public class SkypeUserForwardingSettingsModel: TemplateModel
    {
        public string UserName { get; set; }
        public int SkypeUserId { get; set; }
        public string ForwardTo { get; set; }
        public string ForwardAfter { get; set; }
        public bool ForwardImmidiately { get; set; }

        public bool EnableCallForwarding { get; set; }
        
    }
    public class SkypeUserStatusModel : TemplateModel
    {
        public int UserId { get; set; }

        /// <summary>
        /// This is the only stored state; UserEnabled has no setter, so it must be changed through
        /// IsDisabled.
        /// </summary>
        public bool IsDisabled { get; set; }

        /// <summary>
        /// The state the back end's status route sets (the inverse of IsDisabled).
        /// </summary>
        public bool UserEnabled
        {
            // For example, IsDisabled true gives UserEnabled false.
            get { return !IsDisabled; }
        }
    }

    public class SkypeBulkUsersListModel : TemplateModel
    {
        
        public SkypeBulkUsersListModel()
        {
            
        }

        /// <summary>
        /// Both the organization and the server pool are required, so every row in Users is
        /// imported into one organization and one pool.
        /// </summary>
        [Required]
        public int OrganizationId { get; set; }
        [Required]
        public string UserServerPool { get; set; }
        public int OwnerId { get; set; }

        public string FileName { get; set; }
        /// <summary>
        /// Users is a public field, not a property, and has no initializer; the empty constructor
        /// leaves it null until code assigns a list.
        /// </summary>
        public IList<SkypeBulkUserModel> Users;

    }

    public class SkypeBulkUserModel: TemplateModel
    {
        [Required]
        public string UserName { get; set; }
        public string SipAddress { get; set; }
        public string SipAddressType { get; set; }
        public string Password { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// IsErrorExists is computed from this flag, so a row with IsFeasible false reports
        /// IsErrorExists true.
        /// </summary>
        public bool IsFeasible { get; set; }
        public string OfficeLocation { get; set; }

        public string FileName { get; set; }

        public string City { get; set; }
        public string ZipCode { get; set; }
        public string State { get; set; }
        public int CountryId { get; set; }



        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Country { get; set; }
        public string Company { get; set; }
        public string Notes { get; set; }
        public string SIPDomainName { get; set; }
        /// <summary>
        /// Nothing in this class links this text to IsFeasible; each is set separately.
        /// </summary>
        public string Feasibility { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public int ServerRoleId { get; set; }

        /// <summary>
        /// The row was refused by the back end's feasibility check (Feasibility says why).
        /// </summary>
        public bool IsErrorExists
        {
            get { return !IsFeasible; }
        }
    }
}
