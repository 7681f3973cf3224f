/*
 * Serves hosting-service search: GetAllHostingServices opens a ReadUncommitted unit of work and
 * returns the hosting services repository's FilterCriteria result for the given search input.
 */
using System.Security.Cryptography;
using System.Dynamic;
using BRARENEX.DAL;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Core;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Hooks.Interfaces;

using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Shared;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public class HostingServiceTransaction: TransactionBase, IHostingServiceTransaction
    {
        public HostingServicesDto GetAllHostingServices(HostingServiceSearchDto input)
        {
            using (UnitOfWorkScope unitOfWork = new UnitOfWorkScope(System.Data.IsolationLevel.ReadUncommitted)) 
            {
                var hostingServicesRepository = unitOfWork.CreateRepository<IHostingServicesRepository>();

                // The search DTO is passed to the repository unchanged, and its result is returned
                // as is.
                return hostingServicesRepository.FilterCriteria(input);
            }

        }
    }
}
