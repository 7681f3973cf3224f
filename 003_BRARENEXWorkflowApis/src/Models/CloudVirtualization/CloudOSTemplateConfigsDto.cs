/*
 * Carries a list of name/value string pairs for cloud OS template configuration.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    public class CloudOSTemplateConfigsDto
    {
        public CloudOSTemplateConfigsDto()
        {
            
        }
        /// <summary>
        /// Left null by the empty constructor, so it must be assigned before adding pairs.
        /// </summary>
        public List<TemplateKeyValuePair> Data { get; set; }

    }

    public class TemplateKeyValuePair
    {
        public TemplateKeyValuePair() { }
        public string SystemName { get; set; }
        public string Value { get; set; }
    }
}
