/*
 * Data object carrying three string-to-string maps, for regions, security groups and subnets, next
 * to whatever the inherited status base holds.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Amazon
{
    public class AmazonDetailsDto : StatusDto
    {
        public System.Collections.Generic.Dictionary<string,string> Regions { get; set; }
        public System.Collections.Generic.Dictionary<string, string> SecurityGroups { get; set; }
        public System.Collections.Generic.Dictionary<string, string> Subnets { get; set; }

    }
}
