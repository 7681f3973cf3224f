/*
 * Query result holding a list of templates plus a TotalRecords count, along with the inherited
 * status fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    public class CloudOsTemplatesDto : StatusDto
    {
        public CloudOsTemplatesDto()
        {

        }
        public IList<CloudOsTemplateDto> CloudOsTemplates { get; set; }

        public int TotalRecords { get; set; }
    }
}
