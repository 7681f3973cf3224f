namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// The panel's own roles (userrole ids): the host (managed service provider), its resellers and
    /// their customers.
    /// </summary>
    public enum EnumRole
    {
        Msp = 1,
        Reseller = 2,
        Customer = 3
    }
}
