/*
 * Holds one response group's settings: its name, owning organization, server role, routing and
 * alert options, and the users and addresses tied to it. Only the name and description carry
 * required-field validation; every other member is a plain settable property with no checks of its
 * own.
 */
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeGroupModel : TemplateModel
    {
        private CaptionDelegate _noneCaption;
        public int ResponseGroupId { get; set; }
        /// <summary>
        /// Required through the localized validation attribute, keyed by the two strings given.
        /// </summary>
        [LocalizedRequired("add-responsegroup", "JS2")]
        public string ResponseGroupName { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public int ServerRoleId { get; set; }
        public string GroupIdentity { get; set; }
        public string ApplicationServiceName { get; set; }
        [LocalizedRequired("add-responsegroup", "JS3")]
        public string Description { get; set; }
        public int OwnerId { get; set; }
        public int AgentAlertTime { get; set; }
        public string ParticipationPolicy { get; set; }
        public string RoutingMethod { get; set; }
        public string DistributionGroupAddress { get; set; }
        /// <summary>
        /// No initializer, so each of these lists stays null until a caller sets it.
        /// </summary>
        public IList<string> EnterpriseVoiceUsers { get; set; }
        public IList<string> RecipientsAddresses { get; set; }
        public IList<ExchangeRecipientModel> ExchangeRecipients { get; set; }
        /// <summary>
        /// A single string, kept apart from the typed ExchangeRecipients list.
        /// </summary>
        public string ExistingRecipients { get; set; }
    }
}
