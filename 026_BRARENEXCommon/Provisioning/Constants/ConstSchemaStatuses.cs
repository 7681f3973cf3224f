namespace BRARENEX.Common.Provisioning.Constants
{
    /// <summary>
    /// The state of a database's schema, and of its endpoint, as the panel last saw them.
    /// </summary>
    public static class ConstSchemaStatuses
    {
        public const int UpdatedCode = 1;
    }

    public static class ConstEndpointStatuses
    {
        public const int UpdatedCode = 1;
    }
}
