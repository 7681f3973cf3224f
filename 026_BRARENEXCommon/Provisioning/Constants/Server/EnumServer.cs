namespace BRARENEX.Common.Provisioning.Constants.Server
{
    public static class EnumServer
    {
        /// <summary>
        /// The server roles whose scripts a manager runs.
        /// </summary>
        public enum ServerRoles
        {
            Sql
        }
    }
}
