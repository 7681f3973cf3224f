/*
 * Pairs a user id with a decimal multiplier, plus StatusDto fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    public class UserMultiplierDto : StatusDto
    {
        public int UserId { get; set; }
        public decimal UserMultiplier { get; set; }
    }
}
