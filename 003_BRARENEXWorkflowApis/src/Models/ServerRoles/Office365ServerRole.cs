/*
 * Carries a server role's Office 365 settings, nested in ServerRoleDto as Office365ServerSettings
 * and checked by data-annotation validation. The server type is the only field always required.
 * Ten connection and credential strings carry a RequiredIf tied to that type equalling
 * "office365". The Azure tenant and subscription fields carry no validation attribute.
 */
using BRARENEX.Workflow.Apis.Attributes.Validation;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

#region

#endregion

namespace BRARENEX.Workflow.Apis.Models.ServerRoles {
    public class Office365ServerRole {
        /// <summary>
        /// Required rejects null and, by default, an empty or whitespace-only string, so every
        /// request must name a type.
        /// </summary>
        [Required]
        public string SelectedOffice365ServerType { get; set; }

        [RequiredIf("SelectedOffice365ServerType", Operator.EqualTo, "office365")]
        public string CSPUserName { get; set; }

        [RequiredIf("SelectedOffice365ServerType", Operator.EqualTo, "office365")]
        public string CSPUserPassword { get; set; }
        [RequiredIf("SelectedOffice365ServerType", Operator.EqualTo, "office365")]
        public string ApplicationSecret { get; set; }
        [RequiredIf("SelectedOffice365ServerType", Operator.EqualTo, "office365")]
        public string PartnerServiceApiRoot { get; set; }
        [RequiredIf("SelectedOffice365ServerType", Operator.EqualTo, "office365")]
        public string ApplicationDomain { get; set; }
        [RequiredIf("SelectedOffice365ServerType", Operator.EqualTo, "office365")]
        public string Region { get; set; }
        [RequiredIf("SelectedOffice365ServerType", Operator.EqualTo, "office365")]
        public string ApplicationId { get; set; }
        [RequiredIf("SelectedOffice365ServerType", Operator.EqualTo, "office365")]
        public string Authority { get; set; }
        [RequiredIf("SelectedOffice365ServerType", Operator.EqualTo, "office365")]
        public string UserApplicationId { get; set; }
        [RequiredIf("SelectedOffice365ServerType", Operator.EqualTo, "office365")]
        public string DomainSuffix { get; set; }

        /// <summary>
        /// Newtonsoft leaves this property out of the JSON when it is null, rather than writing
        /// null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public MicrosoftAzure MicrosoftAzureSettings { get; set; }

        public string AzureTenantId { get; set; }
        public string AzureSubscriptionId { get; set; }
    }
}
