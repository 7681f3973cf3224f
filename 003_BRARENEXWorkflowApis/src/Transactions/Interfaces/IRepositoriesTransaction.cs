/*
 * Declares repository calls. A single call both adds and updates through a RepositoryDto; the
 * others search, read by id, and delete with the acting API user's id.
 */
using BRARENEX.Workflow.Apis.Models.Repositories;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IRepositoriesTransaction
    {
        RepositoryDto AddUpdateRepository(RepositoryDto repository);

        RepositoriesDto GetAllRepositories(RepositorySearchDto repositorySearch);

        RepositoryDto GetRepositoryDetails(int repositoryId);

        StatusDto DeleteRepository(int repositoryId, int apiUserId);
    }
}
