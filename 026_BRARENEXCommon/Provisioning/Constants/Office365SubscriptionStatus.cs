namespace BRARENEX.Common.Provisioning.Constants
{
    /// <summary>
    /// The state of an Office 365 subscription (its CardStatus).
    /// </summary>
    public enum Office365SubscriptionStatus
    {
        Active = 0,
        CustomerSuspend = 1,
        SystemSuspend = 2
    }
}
