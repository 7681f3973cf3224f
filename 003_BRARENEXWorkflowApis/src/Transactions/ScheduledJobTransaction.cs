using System.Globalization;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The times the scheduled services are run at, kept as the panel's settings of the section
    /// "ScheduledJobs" for the scheduler that calls the services routes.
    /// </summary>
    public static class ScheduledJobTransaction
    {
        /// <summary>
        /// Sets the time of day the log rotation (services/log-rotation) is run at, or none
        /// when not checked.
        /// </summary>
        public static void SchduleDailyLogRotation(int hour, int minutes, bool isChecked)
        {
            CustomPlanTransaction.SaveSetting("ScheduledJobs", "DailyLogRotation",
                isChecked ? string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}", hour, minutes) : "");
        }
    }
}
