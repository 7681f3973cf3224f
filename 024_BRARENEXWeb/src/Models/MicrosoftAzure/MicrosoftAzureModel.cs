/*
 * Carries credentials, the subscription, the tenant, the network resource group and the virtual
 * network name, plus an Action string, all as plain settable strings with no validation
 * attributes.
 */
using BRARENEX.Web.Models.Shared;
using System;

namespace BRARENEX.Web.Models.MicrosoftAzure
{
    public class MicrosoftAzureModel
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SubscriptionId { get; set; }
        public string NetworkResourceGroup { get; set; }
        public string VirtualNetworkName { get; set; }
        public string TenantId { get; set; }
        public string Action { get; set; }
    }
}
