/*
 * Returns a list of directory objects and a total count, plus the status fields inherited from
 * StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    public class ActiveDirectoryObjectListDto : StatusDto
    {
        public IList<ActiveDirectoryObjectDto> ActiveDirectoryObjects { get; set; }
        public int TotalRecords { get; set; }
    }
}
