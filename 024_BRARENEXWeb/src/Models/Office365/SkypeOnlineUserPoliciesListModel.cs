/*
 * Data carriers for one Office 365 user's Skype Online policies: the user-level model groups
 * thirteen policy lists, one per policy category, and each list pairs its policies with the status
 * fields it inherits from StatusModel.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Office365
{
    public class SkypeOnlineUserPoliciesListModel : TemplateModel
    {
        public int O365UserId { get; set; }
        public string O365UserName { get; set; }
        public int OrganizationId { get; set; }
        /// <summary>
        /// The policy lists are public fields, not properties, and stay null until assigned, so
        /// code that reads them should check each one before use.
        /// </summary>
        public SkypeOnlinePolicyListModel ConferencingPolicies;
        public SkypeOnlinePolicyListModel ClientVersionPolicies;
        public SkypeOnlinePolicyListModel PinPolicies;
        public SkypeOnlinePolicyListModel ExternalAccessPolicies;
        public SkypeOnlinePolicyListModel ArchivingPolicies;
        public SkypeOnlinePolicyListModel LocationPolicies;
        public SkypeOnlinePolicyListModel MobilityPolicies;
        public SkypeOnlinePolicyListModel PersistentChatPolicies;
        public SkypeOnlinePolicyListModel ClientPolicies;
        public SkypeOnlinePolicyListModel VoicePolicies;
        public SkypeOnlinePolicyListModel DialPlanPolicies;
        public SkypeOnlinePolicyListModel BroadcastMeetingPolicies;
        public SkypeOnlinePolicyListModel OnlineDialOutPolicies;
    }

    public class SkypeOnlinePolicyModel
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
    }
    public class SkypeOnlinePolicyListModel : StatusModel
    {
        /// <summary>
        /// Null until assigned, so an empty list and a missing list are different states.
        /// </summary>
        public List<SkypeOnlinePolicyModel> Policies;
    }
}
