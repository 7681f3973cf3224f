using BRARENEX.DAL.Core;
using BRARENEX.DAL.Modules.Entities.Interfaces;
using BRARENEX.Workflow.Apis.Caching;
using BRARENEX.Workflow.Apis.Models.Repositories;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Holds the repository operations. Every method returns the inherited Result.
    /// </summary>
    public class RepositoriesTransaction : TransactionBase, IRepositoriesTransaction
    {
        public RepositoryDto AddUpdateRepository(RepositoryDto repository)
        {
             return Result;
        }
        public RepositoriesDto GetAllRepositories(RepositorySearchDto repositorySearch)
        {
            
            return Result;
        }
        public RepositoryDto GetRepositoryDetails(int repositoryId)
        {
           
            return Result;
        }
        /// <summary>
        /// Takes the calling API user's id along with the repository id, unlike
        /// GetRepositoryDetails, which takes only the repository id.
        /// </summary>
        public StatusDto DeleteRepository(int repositoryId, int apiUserId)
        {
            return Result;
        }
    }
}
