namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// How a mailbox takes its email addresses: from the organization's address policy, its own (override), or inherited.
    /// </summary>
    public enum AddressesConfiguration
    {
        Policy = 1,
        Override = 2,
        Inherit = 3
    }
}
