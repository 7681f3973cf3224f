namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// Names of the named routes (used to build links to them).
    /// </summary>
    public static class RouteName
    {
        public const string GetUserDetails = "GetUserDetails";
        public const string GetUserBillingDetails = "GetUserBillingDetails";
        public const string GetUserBillingSettings = "GetUserBillingSettings";
        public const string GetUserBillingConfig = "GetUserBillingConfig";
        public const string GetUserPurchaseLimit = "GetUserPurchaseLimit";
        public const string UpdateUserBillingConfig = "UpdateUserBillingConfig";
        public const string GetBillingProfileDetails = "GetBillingProfileDetails";
    }
}
