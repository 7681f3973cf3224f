/*
 * Holds the lists of subscription ids, network resource groups, virtual network names, subnet
 * names and regions, together with whatever status StatusModel contributes.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.MicrosoftAzure
{
    public class MicrosoftAzureDetailsModel : StatusModel
    {
        public List<string> SubscriptionIds { get; set; }
        public List<string> NetworkResourcegroups { get; set; }
        public List<string> VirtualNetworkNames { get; set; }
        public List<string> SubnetNameList { get; set; }
        public List<string> Regions { get; set; }
    }
}
