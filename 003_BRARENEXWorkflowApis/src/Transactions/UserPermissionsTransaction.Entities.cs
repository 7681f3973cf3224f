using System;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The rights checks on an entity named by its kind (EntitiesAlias) and id: it is its owner's,
    /// the host's and the owner's reseller's.
    /// </summary>
    public partial class UserPermissionsTransaction
    {
        public int ConditionalApiUser(int apiUserId, int entityId, string entityAlias)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var caller = scope.Repository<User>().GetById(apiUserId);
                return caller != null && caller.RoleId == (int)EnumRole.Msp ? 0 : apiUserId;
            }
        }

        public void CheckUserPermissions(int apiUserId, string entityAlias)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                if (scope.Repository<User>().GetById(apiUserId) == null)
                {
                    throw new UnauthorizedAccessException(StaticResources.UnAtuthorizedAccessMessage);
                }
            }
        }

        public void CheckUserPermissions(int apiUserId, int entityId, string entityAlias)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var caller = scope.Repository<User>().GetById(apiUserId);
                var ownerId = OwnerOf(scope, entityId, entityAlias);
                if (caller == null || ownerId == null)
                {
                    throw new UnauthorizedAccessException(StaticResources.UnAtuthorizedAccessMessage);
                }
                if (ownerId == apiUserId || caller.RoleId == (int)EnumRole.Msp)
                {
                    return;
                }
                var owner = scope.Repository<User>().GetById(ownerId.Value);
                if (owner == null || owner.OwnerId != apiUserId)
                {
                    throw new UnauthorizedAccessException(StaticResources.UnAtuthorizedAccessMessage);
                }
            }
        }

        /// <summary>
        /// The owner of the entity of that kind and id; null when there is no such entity.
        /// </summary>
        private static int? OwnerOf(UnitOfWorkScope scope, int entityId, string entityAlias)
        {
            switch (entityAlias)
            {
                case EntitiesAlias.Organization:
                    return scope.Repository<Organization>().GetById(entityId)?.OwnerId;
                case EntitiesAlias.ExchangeMailContact:
                    return scope.Repository<ExchangeMailContact>().GetById(entityId)?.OwnerId;
                default:
                    throw new ArgumentException(entityAlias, nameof(entityAlias));
            }
        }

        /// <summary>
        /// Whether the caller may see the mailbox: its owner, the host and the owner's reseller may.
        /// </summary>
        public bool CheckRightsToViewObject<T>(T item, int apiUserId) where T : ExgMailbox
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var caller = scope.Repository<User>().FirstOrDefault(u => u.UserId == apiUserId);
                if (caller == null)
                    return false;
                if (item.OwnerId == apiUserId || caller.RoleId == (int)EnumRole.Msp)
                    return true;
                var owner = scope.Repository<User>().FirstOrDefault(u => u.UserId == item.OwnerId);
                return owner != null && owner.OwnerId == apiUserId;
            }
        }
    }
}
