using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The searches and lookups of the public folder routes.
    /// </summary>
    public partial class ExchangePublicFolderTransaction
    {
        /// <summary>
        /// True when the user holds the folder's organization (is its owner or an account above it).
        /// </summary>
        public bool IsPart(int publicFolderId, int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var folder = scope.Repository<ExchangePublicFolder>().GetById(publicFolderId);
                return folder != null && UsersOf(scope, folder.OrganizationId).Any(u => u.UserId == userId);
            }
        }

        /// <summary>
        /// The folders that match, with their organization's server and users, ordered and paged
        /// (pages from 1).
        /// </summary>
        public PublicFolderSearchResults SearchPublicFolders(int pageNumber, int pageSize, Expression<Func<ExchangePublicFolder, bool>> whereClause,
            Expression<Func<ExchangePublicFolder, string>> orderByClause, BRARENEX.DAL.Models.Common.SortOrder sortOrder)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var organizations = scope.Repository<Organization>().GetAll().ToDictionary(o => o.OrganizationId);
                var folders = scope.Repository<ExchangePublicFolder>().GetAll().ToList();
                foreach (var folder in folders)
                {
                    organizations.TryGetValue(folder.OrganizationId, out var organization);
                    folder.ExchangeServer = new PublicFolderExchangeServer { Id = organization?.ServerRoleId ?? 0, OrganizationId = folder.OrganizationId, Organization = organization ?? new Organization() };
                    folder.UserOrganizations = UsersOf(scope, folder.OrganizationId);
                }
                var order = orderByClause.Compile();
                var found = folders.Where(whereClause.Compile()).ToList();
                var ordered = sortOrder == BRARENEX.DAL.Models.Common.SortOrder.Ascending ? found.OrderBy(f => order(f) ?? "") : found.OrderByDescending(f => order(f) ?? "");
                return new PublicFolderSearchResults
                {
                    TotalCount = found.Count,
                    Results = ordered.Skip((Math.Max(pageNumber, 1) - 1) * pageSize).Take(pageSize).ToList()
                };
            }
        }

        /// <summary>
        /// The users and groups holding the right on the folder, as its server lists its client
        /// permissions.
        /// </summary>
        public List<string> GetUserAndGroupMembershipSmtps(int publicFolderId, string accessRight)
        {
            var permissions = base.GetPublicFolderClientPermission(publicFolderId);
            return (permissions.PFUsersList ?? new List<ExchangePFUserDto>())
                .Where(u => string.Equals(u.Permission, accessRight, StringComparison.OrdinalIgnoreCase))
                .Select(u => u.UserName)
                .ToList();
        }

        public string GetContactSMTPAddress(int contactId)
        {
            return Read<ExchangeMailContact>(contactId)?.PrimaryEmailAddress;
        }

        public string GetContactExternalSMTPAddress(int contactId, int exchangeServerId)
        {
            return Read<ExchangeMailContact>(contactId)?.ExternalEmailAddress;
        }

        public WorkflowUserDto GetWorkFlowUser(int userId)
        {
            var user = Read<User>(userId);
            return new WorkflowUserDto { UserId = userId, EmailMain = user?.EmailAddress };
        }

        public string GetMailBoxSmtp(int mailboxId)
        {
            return Read<ExgMailbox>(mailboxId)?.EmailAddress;
        }

        public ExchangePublicFolderDto GetPublicFolderInternalId(int publicFolderId)
        {
            return base.GetExchangePublicFolderDetails(publicFolderId);
        }

        private static T Read<T>(int id) where T : class, new()
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<T>().GetById(id);
            }
        }

        /// <summary>
        /// The users an organization belongs to: its owner and the accounts above it, and 0 (the
        /// host acting without the owner condition).
        /// </summary>
        private static List<UserOrganization> UsersOf(UnitOfWorkScope scope, int organizationId)
        {
            var users = new List<UserOrganization> { new UserOrganization { UserId = 0, OrganizationId = organizationId } };
            var organization = scope.Repository<Organization>().GetById(organizationId);
            var userId = organization?.OwnerId ?? 0;
            while (userId > 0 && users.All(u => u.UserId != userId))
            {
                users.Add(new UserOrganization { UserId = userId, OrganizationId = organizationId });
                userId = scope.Repository<User>().GetById(userId)?.OwnerId ?? 0;
            }
            return users;
        }
    }
}
