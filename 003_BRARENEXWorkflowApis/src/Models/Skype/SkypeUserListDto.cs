using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// TotalRecords counts all matches, while SkypeUsers holds one page.
    /// </summary>
    public class SkypeUserListDto : StatusDto
    {
        public IList<SkypeUserDto> SkypeUsers { get; set; }
        public int TotalRecords { get; set; }
    }
}
