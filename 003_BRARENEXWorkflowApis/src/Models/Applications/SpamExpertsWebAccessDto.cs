/*
 * Wraps a single WebAccess string together with StatusDto's members.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Applications
{
    public class SpamExpertsWebAccessDto : StatusDto
    {
        public string WebAccess { get; set; }
    }
}
