/*
 * Adds, updates, lists, reads and deletes Repository rows, each holding a remote store's name, IP
 * address and login. Each method opens its own UnitOfWorkScope, and writes commit before
 * returning. Single-row results are built by ToDto, which sets IsSuccess true. A lookup that finds
 * no row returns a failure DTO reading "Repository not found." rather than throwing.
 */
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Repositories;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    using Repository = BRARENEX.DAL.Entities.Repository;

    /// <summary>
    /// Holds the repository operations: the remote file stores' addresses and credentials, kept in
    /// the repository table.
    /// </summary>
    public class RepositoriesTransaction : TransactionBase, IRepositoriesTransaction
    {
        public RepositoryDto AddUpdateRepository(RepositoryDto repository)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repositories = scope.Repository<Repository>();
                // A RepositoryId above 0 means updating that row; 0 or less means creating one,
                // and only a new row gets AddedBy. A positive id with no matching row fails before
                // anything is saved.
                var entity = repository.RepositoryId > 0 ? repositories.GetById(repository.RepositoryId) : new Repository { AddedBy = repository.ApiUserId };
                if (entity == null)
                    return new RepositoryDto { IsSuccess = false, RepositoryId = repository.RepositoryId, ErrorDesc = "Repository not found." };

                entity.RepositoryName = repository.RepositoryName;
                entity.IpAddress = repository.IpAddress;
                entity.UserName = repository.UserName;
                entity.UserPassword = repository.UserPassword;
                entity.LastUpdatedBy = repository.ApiUserId;
                // Tests the entity, not the request. A new row still has RepositoryId 0 here, so
                // it is inserted.
                if (entity.RepositoryId > 0)
                    repositories.Update(entity);
                else
                    repositories.Insert(entity);
                scope.Commit();
                return ToDto(entity);
            }
        }

        public RepositoriesDto GetAllRepositories(RepositorySearchDto repositorySearch)
        {
            // A null search becomes default criteria, and EnsureValidRange runs before CurrentPage
            // and PageSize are used for paging.
            repositorySearch = repositorySearch ?? new RepositorySearchDto();
            repositorySearch.EnsureValidRange();
            using (var scope = new UnitOfWorkScope())
            {
                // The name filter is a case-insensitive substring match, so "back" finds
                // "Backups-01". The IP filter needs exact, case-sensitive equality. Empty filters
                // match every row.
                var found = scope.Repository<Repository>().GetAll()
                    .Where(r => string.IsNullOrEmpty(repositorySearch.RepositoryName) || (r.RepositoryName ?? "").IndexOf(repositorySearch.RepositoryName, System.StringComparison.OrdinalIgnoreCase) >= 0)
                    .Where(r => string.IsNullOrEmpty(repositorySearch.IpAddress) || r.IpAddress == repositorySearch.IpAddress)
                    .OrderBy(r => r.RepositoryName).ToList();
                // TotalRecords counts every match before paging; PageSize 20 on page 2 skips 20
                // rows and takes up to 20.
                return new RepositoriesDto
                {
                    IsSuccess = true,
                    TotalRecords = found.Count,
                    Repositories = found.Skip((repositorySearch.CurrentPage - 1) * repositorySearch.PageSize).Take(repositorySearch.PageSize).Select(ToDto).ToList()
                };
            }
        }

        public RepositoryDto GetRepositoryDetails(int repositoryId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var entity = scope.Repository<Repository>().GetById(repositoryId);
                return entity == null ? new RepositoryDto { IsSuccess = false, RepositoryId = repositoryId, ErrorDesc = "Repository not found." } : ToDto(entity);
            }
        }

        public StatusDto DeleteRepository(int repositoryId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repositories = scope.Repository<Repository>();
                var entity = repositories.GetById(repositoryId);
                if (entity == null)
                    return new StatusDto { IsSuccess = false, ErrorDesc = "Repository not found." };
                // Removes the row outright, unlike the spam-filter domains, which are only flagged
                // as deleted.
                repositories.Delete(entity);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        private static RepositoryDto ToDto(Repository entity)
        {
            // Copies the stored user name and password into the result; the AddedBy and
            // LastUpdatedBy audit fields are not carried over.
            return new RepositoryDto
            {
                IsSuccess = true,
                RepositoryId = entity.RepositoryId,
                RepositoryName = entity.RepositoryName,
                IpAddress = entity.IpAddress,
                UserName = entity.UserName,
                UserPassword = entity.UserPassword
            };
        }
    }
}
