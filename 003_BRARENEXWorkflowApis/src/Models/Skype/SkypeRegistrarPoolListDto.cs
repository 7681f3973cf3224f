/*
 * Lists registrar pools with their total count. Pools is a plain field that stays null until it is
 * set.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeRegistrarPoolListDto : StatusDto
    {
        public IList<SkypeRegistrarPoolDto> Pools;
        public int TotalRecords { get; set; }
    }
}
