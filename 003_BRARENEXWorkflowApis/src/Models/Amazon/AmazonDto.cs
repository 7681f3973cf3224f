/*
 * Carries access credentials, a region name and endpoint, and an action string as plain settable
 * properties with no validation.
 */
using System;

namespace BRARENEX.Workflow.Apis.Models.Amazon
{
    public class AmazonDto
    { 
        public string SecretAccessKey { get; set; }  
        public string AccessKeyId { get; set; }
        public string RegionName { get; set; }
        public string RegionEndpoint { get; set; }

        public string Action { get; set; }

    }
}
