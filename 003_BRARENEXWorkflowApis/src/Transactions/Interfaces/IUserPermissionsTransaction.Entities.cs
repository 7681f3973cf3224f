namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IUserPermissionsTransaction
    {
        /// <summary>
        /// The user an action on an entity (EntitiesAlias) runs for: 0 (every owner's) for the
        /// host, else the caller.
        /// </summary>
        int ConditionalApiUser(int apiUserId, int entityId, string entityAlias);

        /// <summary>
        /// Refuses (UnauthorizedAccessException) a caller that is no user of the panel.
        /// </summary>
        void CheckUserPermissions(int apiUserId, string entityAlias);

        /// <summary>
        /// Refuses (UnauthorizedAccessException) a caller without rights over the entity's owner:
        /// the owner, the host and the owner's reseller have them.
        /// </summary>
        void CheckUserPermissions(int apiUserId, int entityId, string entityAlias);

        /// <summary>
        /// Whether the caller may see the mailbox: its owner, the host and the owner's reseller may.
        /// </summary>
        bool CheckRightsToViewObject<T>(T item, int apiUserId) where T : BRARENEX.DAL.Entities.ExgMailbox;
    }
}
