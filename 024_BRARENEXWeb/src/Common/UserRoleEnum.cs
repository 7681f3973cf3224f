namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Roles a user of the panel has (the role ids of the users).
    /// </summary>
    public enum UserRoleEnum
    {
        /// <summary>
        /// The host (owner) of the panel.
        /// </summary>
        Host = 1,

        /// <summary>
        /// A reseller: a customer of the host who sells to clients of his own.
        /// </summary>
        Reseller = 2,

        /// <summary>
        /// A client: a customer of the host or of a reseller.
        /// </summary>
        Client = 3
    }
}
