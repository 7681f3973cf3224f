namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The roles a server can be given, by their ids in the roles table.
    /// </summary>
    public enum ServerRoles
    {
        /// <summary>
        /// No role: the settings are taken as given, not from a role kept.
        /// </summary>
        NotDefined = 0,

        /// <summary>
        /// The central file server, whose share holds the websites' folders.
        /// </summary>
        CFS = 15,

        /// <summary>
        /// The Exchange server role (the roles table's id).
        /// </summary>
        Exchange = 8,

        /// <summary>
        /// The Office 365 server role, whose settings hold the Azure account of the cloud machines.
        /// </summary>
        Office365 = 11,

        /// <summary>
        /// An Exchange Edge Transport server (no row of the roles table names it yet), whose sender reputation is
        /// its own.
        /// </summary>
        Edge = 16
    }
}
