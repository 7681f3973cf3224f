/*
 * Carries the advanced settings of one Exchange distribution list: its display name, incoming
 * message size limit, sender and hiding flags and delivery report choices, together with the list,
 * resource and organization ids that identify it.
 */
namespace BRARENEX.Web.Models.Exchange
{
    using BRARENEX.Common;
    using BRARENEX.Web.Attributes.Validation;
    using BRARENEX.Web.Models.Shared;

    public class ExchangeDistributionListAdvancePropertiesModel : TemplateModel
    {
        public int ExchangeDistributionListId { get; set; }

        /// <summary>
        /// DisplayName is the only property here with a validation attribute, so model validation
        /// requires it; the two string arguments are passed to the attribute as they stand.
        /// </summary>
        [LocalizedRequired("edit-AdvancedProperties", "JS1")]
        public string DisplayName { get; set; }
        public int CResourceId { get; set; }
        public int OrganizationId { get; set; }
        public int InComingMessageSizeLimit { get; set; }
        public bool IsAllSenderAuthenticated { get; set; }
        public bool IsSendOutToOriginator { get; set; }
        public bool IsHideFromList { get; set; }
        public string ReportValue { get; set; }
        public bool ReportToManagerEnabled { get; set; }
        public bool ReportToOriginatorEnabled { get; set; }
        public bool NoDeliveryReport { get; set; }
        public string ReportToManager { get; set; }
        public string ReportToOriginator { get; set; }
        public string NoReport { get; set; }

        public string OrganizationMSOLId { get; set; }
    }

}
