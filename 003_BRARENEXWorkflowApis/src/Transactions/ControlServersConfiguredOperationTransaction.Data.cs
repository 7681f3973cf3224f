using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.ControlServers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ControlServersConfiguredOperationTransaction
    {
        // built once: a mapper configuration is costly to build and its mapper is safe to share
        private static readonly IMapper ProfileMapper = new MapperConfiguration(cfg => cfg.AddProfile<Profiles.ControlServersProfile>()).CreateMapper();

        public ControlServersConfiguredOperationTransaction()
        {
            Mapper = ProfileMapper;
        }

        /// <summary>
        /// The unit of work the repositories are asked of; they work in the scope the caller opened.
        /// </summary>
        private UnitOfWork UnitOfWork => Uow;

        /// <summary>
        /// Saves the general operation (with its tools' state) once, before the add or update that
        /// follows; it then has its id, so the update that follows applies to it.
        /// </summary>
        private void SaveGeneralOperation(ControlServersConfiguredOperationsDto csconfigoperation)
        {
            this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().AddControlServerConfiguredOperation(csconfigoperation);
        }
    }
}
