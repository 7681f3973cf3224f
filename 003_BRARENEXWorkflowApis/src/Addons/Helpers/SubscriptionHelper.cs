using BRARENEX.Workflow.Apis.Exceptions;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Transactions;

namespace BRARENEX.Workflow.Apis.Addons.Helpers
{
    /// <summary>
    /// Whether the licence holds the premium Skype for Business services for a server role.
    /// </summary>
    public static class SubscriptionHelper
    {
        public static SubscriptionDetails CheckPremiumEnabled(int serverRoleId)
        {
            using (var licence = new LicenseTransaction())
            {
                try
                {
                    licence.CheckServiceAdded(serverRoleId, (int)sfbServices.SkypeFederatedDomain);
                    return new SubscriptionDetails { IsSubscriptionActive = true };
                }
                catch (HCBusinessRuleException)
                {
                    return new SubscriptionDetails { IsSubscriptionActive = false };
                }
            }
        }
    }

    public class SubscriptionDetails
    {
        public bool IsSubscriptionActive { get; set; }
    }
}
