using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.QueuedOperation;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// A right of a role: the kind of object and the method (HttpMethodTypes), and the user it was asked for when that
    /// user is the host (0 for any other: GetConditionalValue).
    /// </summary>
    public class UserResourcePermissionDto
    {
        public string ResourceType { get; set; }
        public string Method { get; set; }
        public int ApiUserId { get; set; }
    }

    /// <summary>
    /// The forms the Office 365 public folder routes call on the permissions, queued operations and mail domains
    /// transactions, over their own members.
    /// </summary>
    public static class Office365PublicFolderRouteExtensions
    {
        public static UserResourcePermissionDto GetUserPermission(this IUserPermissionsTransaction permissions, string resourceType, string method)
        {
            return new UserResourcePermissionDto { ResourceType = resourceType, Method = method };
        }

        /// <summary>
        /// The user the right is held for: the user when its role grants it, else 0. The right is marked as asked for
        /// the user (ApiUserId) only when the user is the host (it has rights over the host administrator, user 1), whose
        /// organizations are all; for any other user it is marked for none, so the route looks the organization up in
        /// the user's hierarchy.
        /// </summary>
        public static int GetConditionalValue(this IUserPermissionsTransaction permissions, int apiUserId, UserResourcePermissionDto permission)
        {
            permission.ApiUserId = permissions.ValidateRights(apiUserId, 1) ? apiUserId : 0;
            return permissions.ValidateUserRolePermissions(apiUserId, permission.ResourceType, new HttpMethod(permission.Method)) ? apiUserId : 0;
        }

        /// <summary>
        /// Queues the operation on the object (its kind and id) for the account, asked by the user.
        /// </summary>
        public static QueuedOperationDto AddQueuedOperation(this IQueuedOperationTransaction queuedOperations, string operation, string requestType, int objectId, int accountId, int apiUserId)
        {
            return queuedOperations.AddQueuedOperation(new QueuedOperationDto
            {
                SourceId = objectId,
                SourceName = requestType,
                OperationName = operation,
                OperationStatus = "Queued",
                QueuedBy = apiUserId,
                ApiUserId = accountId
            });
        }

        /// <summary>
        /// The names of the organization's mail domains.
        /// </summary>
        public static List<string> GetAllDomainsForAnOrganizationId(this IExchangeMailDomainTransaction mailDomains, int organizationId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<ExchangeMailDomain>().Where(d => d.OrganizationId == organizationId).Select(d => d.MailDomain).ToList();
            }
        }
    }
}
