using System.ComponentModel;

namespace BRARENEX.Web.Models.UserCues
{
    public class UserCuesModel
    {
        /// <summary>
        /// The blocks of activity an Office 365 organization's page may show (offered when the organization is added).
        /// </summary>
        public enum UserCuesBlockType
        {
            [Description("Churn Rate")]
            ChurnRate,
            [Description("Last 30 Days Activity")]
            Last30DaysActivity,
            [Description("Last 90 Days Activity")]
            Last90DaysActivity,
            [Description("Onboarding Checklist")]
            OnboardingChecklist,
            [Description("OneDrive")]
            OneDrive,
            [Description("SharePoint")]
            SharePoint,
            [Description("Teams Activity")]
            TeamsActivity
        }
    }
}
