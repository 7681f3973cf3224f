/*
 * Request and reply shapes for Azure lookups. MicrosoftAzureDto and AzureOsTemplateDto carry
 * credentials, a subscription and the current choices in, while the details and regions types,
 * derived from StatusDto, carry name lists back. Each request type and its details type both have
 * an Action property, which lets a reply be paired with the step that asked for it.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MicrosoftAzure
{
    public class MicrosoftAzureDto
    {
        /// <summary>
        /// Credentials are held as plain strings, with no attributes limiting how they are
        /// serialized.
        /// </summary>
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SubscriptionId { get; set; }
        public string NetworkResourceGroup { get; set; }
        public string VirtualNetworkName { get; set; }
        public string TenantId { get; set; }

        public string Action { get; set; }
    }
    public class MicrosoftAzureDetailsDto : StatusDto
    {
        public System.Collections.Generic.List<string> SubscriptionIds { get; set; }

        /// <summary>
        /// The spelling here, with a lowercase g, differs from the request's NetworkResourceGroup,
        /// so renaming either one changes its member name.
        /// </summary>
        public System.Collections.Generic.List<string> NetworkResourcegroups { get; set; }

        public System.Collections.Generic.List<string> VirtualNetworkNames { get; set; }
        public System.Collections.Generic.List<string> SubnetNameList { get; set; }
        public System.Collections.Generic.List<string> Regions { get; set; }

        /// <summary>
        /// The workflow step the request was made for, echoed back from the request.
        /// </summary>
        public string Action { get; set; }
    }

    public class AzureOsTemplateDto
    {
        public int ServerRoleId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SubscriptionId { get; set; }
        /// <summary>
        /// Location and Region are separate strings, so each must be set on its own.
        /// </summary>
        public string Location { get; set; }
        public string Publisher { get; set; }
        public string Offer { get; set; }
        public string Skuz { get; set; }
        public string Action { get; set; }
        public string Region { get; set; }

        public string TenantId { get; set; }

        /// <summary>
        /// The image checked, as Azure names it: "publisher:offer:sku" or "publisher:offer:sku:version".
        /// </summary>
        public string MachineImageReference { get; set; }
    }

    public class AzureOsTemplateDetailsDto : StatusDto
    {
        public System.Collections.Generic.List<string> Publishers { get; set; }
        public System.Collections.Generic.List<string> Offerings { get; set; }
        /// <summary>
        /// These are the choices that a request's Skuz value is picked from.
        /// </summary>
        public System.Collections.Generic.List<string> Skuzs { get; set; }
        public System.Collections.Generic.List<string> Versions { get; set; }
        public System.Collections.Generic.List<string> OsTypes { get; set; }

        /// <summary>
        /// The workflow step the request was made for, echoed back from the request.
        /// </summary>
        public string Action { get; set; }
    }
    /// <summary>
    /// Unlike the details types, this reply has no Action, only the regions and the status fields.
    /// </summary>
    public class AzureRegionsDto : StatusDto
    {
        public System.Collections.Generic.List<string> Regions { get; set; }
    }
}
