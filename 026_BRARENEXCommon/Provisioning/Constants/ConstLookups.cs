namespace BRARENEX.Common.Provisioning.Constants
{
    /// <summary>
    /// Status codes of the lookups the searches filter on.
    /// </summary>
    public static class ConstLookups
    {
        public const int ACTIVE = 1;
    }
}
