/*
 * Holds a list of OS templates and a record total, plus status fields inherited from StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;


namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VmOsTemplatesDto: StatusDto
    {
        public IList<VmOsTemplateDto> OsTemplates { get; set; }

        public int TotalRecords { get; set; }
    }
}
