using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// The pricing multipliers of a user: the machine multiplier is the user's own, the licensing
    /// and transaction multipliers are its owner's.
    /// </summary>
    public class UsersMultiplierDto : StatusDto
    {
        public decimal machinePricingMultiplier { get; set; }
        public decimal licensingMultiplier { get; set; }
        public decimal transactionMultiplier { get; set; }
    }
}
