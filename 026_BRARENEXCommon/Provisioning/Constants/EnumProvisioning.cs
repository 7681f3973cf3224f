namespace BRARENEX.Common.Provisioning.Constants
{
    public static class EnumProvisioning
    {
        /// <summary>
        /// The database server roles, by their role id.
        /// </summary>
        public enum DatabaseTypes
        {
            Sql = 4
        }
    }
}
