/*
 * Describes one action attached to a trigger entity, adding action identity and naming fields to
 * those inherited from StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Trigges
{
    public class TriggerActionDto : StatusDto
    {
        public int TriggerEntityId { get; set; }
        public int ActionId { get; set; }
        public string ActionMethod { get; set; }
        public string ActionName { get; set; }
        public string DisplayName { get; set; }
    }
}
