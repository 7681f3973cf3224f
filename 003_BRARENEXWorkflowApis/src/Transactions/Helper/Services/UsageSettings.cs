/*
 * Holds usage-monitoring options as plain settable properties with no logic or validation. Each
 * value starts at false or zero until a caller sets it, and any range or unit for the integers is
 * left to the code that reads them.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Services
{
    public class UsageSettings
    {
        public bool IsEnabled { get; set; }
        public int TimeInterval { get; set; }
        public int StartHour { get; set; }
        public bool EnableReportMails { get; set; }
        public bool EnableWarningMails { get; set; }
        public bool EnableCCToOwner { get; set; }
        public int ReportsFrequency { get; set; }
        public int WarningReportsFrequency { get; set; }
        public int WarningLimitPercentage { get; set; }
        public int ThresholdLimit { get; set; }
        public int ActionOnThreshold { get; set; }
        public int AddonQty { get; set; }
    }
}
