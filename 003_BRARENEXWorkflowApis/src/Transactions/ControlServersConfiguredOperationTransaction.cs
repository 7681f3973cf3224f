/*
 * Reads and writes control-server configured operations through one repository taken from the unit
 * of work. Search DTOs are first mapped to ControlServersConfiguredOperationsDto, and that DTO is
 * what the repository queries with. Each public write method runs its repository calls inside a
 * UnitOfWorkScope and returns a StatusDto with IsSuccess set to true once those calls return, so a
 * failure reaches the caller only as an exception. Adding writes the operation row, then each
 * ingredient carrying the operation's ID, then the control-server link. Deleting removes the
 * operation, then its ingredients, then the link.
 */
using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.ControlServers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ControlServersConfiguredOperationTransaction : TransactionBase, IControlServersConfiguredOperationTransaction
    {
        public ControlServersConfiguredOperationsDto GetAllControlServersConfiguredOperation(ControlServersConfiguredOperationSearchDto serversSearch)
        {
            ControlServersConfiguredOperationsDto operationsDto;
            IControlServersConfiguredOperationRepository repains = this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>();
            // The mapper copies the search criteria into a fresh result DTO, and the repository
            // returns the DTO that is handed back, which may be a different instance.
            operationsDto = this.Mapper.Map<ControlServersConfiguredOperationsDto>(serversSearch);
            operationsDto = repains.GetControlServerRequestType(operationsDto);
            return operationsDto;
        }

        public ControlServers2ProvisioningServersDto GetAllProvisioningServers(ControlServers2ProvisioningServerSearchDto serversSearch)
        {
            var repains = this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>();
            // The provisioning search is mapped into the operations DTO type because the
            // repository lookup by control-server id accepts only that type.
            var operationsDto = this.Mapper.Map<ControlServersConfiguredOperationsDto>(serversSearch);
            return repains.GetAllProvisioningServersByControlServerId(operationsDto);
        }

        public ControlServers2ProvisioningServerDto GetProvisioningServersDetails(int controlserverId, int serverid)
        {
            var repains = this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>();
            // Here ID holds the provisioning server id, so the repository looks up the pair of
            // control-server id and server id.
            var operationsDto = new ControlServersConfiguredOperationsDto()
            {
                ControlServerId = controlserverId,
                ID = serverid

            };
            return repains.GetProvisioningServersDetails(operationsDto);
        }
        public StatusDto AddUpdateControlServerConfiguredOperation(ControlServersConfiguredOperationsDto csconfigoperation)
        {

            // Every repository call below runs inside this scope, which is disposed when the block
            // exits, whether normally or through an exception.
            using (var scope = new UnitOfWorkScope())
            {
                // An ID of 0 marks a new record, and any other value takes the update branch, so a
                // caller cannot force an insert with a non-zero ID.
                if (csconfigoperation.ID == 0)
                {
                    this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().AddControlServerConfiguredOperation(csconfigoperation);
                    // Adding sets the shared ConfiguredOprRestored value to 1, and the update
                    // branch sets it to 0, so other readers see which path ran last.
                    ConstantsManager.SetProperty(ConstantsManager.ConfiguredOprRestored, 1);

                    foreach (var optingredientsDto in csconfigoperation.ControlServersConfiguredOperation)
                    {
                        // Each ingredient gets the ID read after the add call, so the ingredients
                        // must be written after the operation row. A null ingredient collection
                        // throws here, and an empty one adds no ingredients.
                        optingredientsDto.ControlServerConfiguredOperationId = csconfigoperation.ID;
                        this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().AddControlServersConfiguredOperationIngredient(optingredientsDto);
                    }
                    // The control-server link is written only after all the ingredients have been
                    // added.
                    this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().AddControlServer2ConfiguredOperation(csconfigoperation);
                }
                else
                {
                    // On update, the operation row takes the ingredients it is given in place of its
                    // own (UpdateControlServerConfiguredOperation), and its control-server link changes.
                    this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().UpdateControlServerConfiguredOperation(csconfigoperation);
                    ConstantsManager.SetProperty(ConstantsManager.ConfiguredOprRestored, 0);

                    this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().UpdateControlServer2ConfiguredOperation(csconfigoperation);
                }
                 
            }
            return new StatusDto() {IsSuccess = true};
        }

        /// <summary>
        /// Uses the same add or update flow as AddUpdateControlServerConfiguredOperation, but with
        /// two differences: when ToolId is 1 it first adds a PKI tool-status entry, and it never
        /// changes the ConfiguredOprRestored value.
        /// </summary>
        public StatusDto AddUpdateControlServerGeneralOperation(ControlServersConfiguredOperationsDto csconfigoperation)
        {

            using (var scope = new UnitOfWorkScope())
            {
                if (csconfigoperation.ToolId == 1)
                {

                    // Every field of the status entry is fixed except ControlServerId, which comes
                    // from the caller's DTO.
                    ControlServerToolsStatus csStatus = new ControlServerToolsStatus();
                    csStatus.OperationType = Constants.GlobalConstants.PKI;
                    csStatus.AbsolutePath = @"E:\Software\Dev Teams\Provision control Server 1.0 beta\NP PKI Loader(Testing)-V1.05_v9\PKI\NP Pki - Test(Generate)-V1.05_v9.exe";
                    csStatus.HasCommandLineArgumentsForGenerate = false;
                    csStatus.HasCommandLineArgumentsForInject = true;
                    csStatus.Id = 0;
                    csStatus.PreventExecuting = false;
                    csStatus.ControlServerId = csconfigoperation.ControlServerId;



                    //Data read from system/database
                    //****************************************************//
                    if (BRARENEX.Workflow.Amazon.Rest.ControlServerTools.setNewVals == 0)
                        ConstantsManager.SetProperty(ConstantsManager.PKICount, 0);
                    else csStatus.RecordsCountForGenerate = ConstantsManager.GetProperty<int>(ConstantsManager.PKICount);
                    //****************************************************//

                    csStatus.RecordsCountForInject = 0;
                    csStatus.RecordsCountForSerialize = 0;
                    csStatus.HasCommandLineArgumentsForSerialize = false;
                    csStatus.CommandLineArgumentsForGenerate = "";
                    csStatus.CommandLineArgumentsForInject = "";
                    csStatus.CommandLineArgumentsForSerialize = "";
                    csStatus.MainFunctionAddressInMemory = 0;

                    // The ControlServerToolsStatus list must already exist on the DTO. Each call
                    // with ToolId 1 appends one more entry.
                    csconfigoperation.ControlServerToolsStatus.Add(csStatus);

                    // This is the same setNewVals test as above. When it is 0, PKICount has just
                    // been reset to 0 and RecordsCountForGenerate keeps its default, and only then
                    // is the operation with its new status entry passed to SaveGeneralOperation
                    // before the add or update below.
                    if (BRARENEX.Workflow.Amazon.Rest.ControlServerTools.setNewVals == 0)
                        this.SaveGeneralOperation(csconfigoperation); //Save the withou generated connection in database once (only one time)
                }

                // For example, a DTO with ID 0 is added here. If the add leaves a non-zero ID on
                // the DTO, the next if also updates it. If the ID stays 0, no update runs.
                if (csconfigoperation.ID == 0)
                {



                    this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().AddControlServerConfiguredOperation(csconfigoperation);
                    foreach (var optingredientsDto in csconfigoperation.ControlServersConfiguredOperation)
                    {
                        optingredientsDto.ControlServerConfiguredOperationId = csconfigoperation.ID;
                        this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().AddControlServersConfiguredOperationIngredient(optingredientsDto);
                    }
                    this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().AddControlServer2ConfiguredOperation(csconfigoperation);
                }
                // This is a separate if, not an else: when the add branch above has set a non-zero
                // ID, the operation is then updated in the same call.
                if (csconfigoperation.ID != 0) //found on database
                {
                    // The row is updated first and its control-server link second. Unlike the
                    // other method, this one sets no shared flag.
                    this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().UpdateControlServerConfiguredOperation(csconfigoperation);
                    this.UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().UpdateControlServer2ConfiguredOperation(csconfigoperation);
                }
            }
            return new StatusDto() {IsSuccess = true};
        }

        public StatusDto DeleteControlServerConfiguredOperation(ControlServersConfiguredOperationSearchDto serversSearch)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The search DTO's ShortCode is carried in ID, so each delete call below targets
                // the pair of control-server id and short code.
                ControlServersConfiguredOperationsDto operationsDto = new ControlServersConfiguredOperationsDto()
                {
                    ControlServerId = serversSearch.ControlServerId,
                    ID = serversSearch.ShortCode
                };
                // The deletes run in this order: operation row, then ingredients, then the
                // control-server link.
                UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().DeleteControlServerConfiguredOperation(operationsDto);
                UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().DeleteControlServerConfiguredOperationIngredient(operationsDto);
                UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().DeleteControlServer2ConfiguredOperation(operationsDto);
                // The status object is built inside the using block, and the scope is disposed
                // after the value is returned.
                return new StatusDto() {IsSuccess = true};
            }

        }

        public StatusDto UpdateAllControlServerOperation(int controlserverId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // A single repository call updates every operation for the given control server.
                // No per-operation check is made here.
                UnitOfWork.Repository<IControlServersConfiguredOperationRepository>().UpdateAllControlServerOperation(controlserverId);
                return new StatusDto(){IsSuccess = true};
            }
        }

        #region private functions

        /// <summary>
        /// Forwards to the public delete method by wrapping the control-server id and short code in
        /// a search DTO.
        /// </summary>
        private StatusDto DeleteOperation(int controlServerId, int shortCode, ControlServersOperationDto operation)
        {
            return this.DeleteControlServerConfiguredOperation(new ControlServersConfiguredOperationSearchDto()
            {
                ControlServerId = controlServerId,
                ShortCode = shortCode
            });

        }
        /// <summary>
        /// Builds a full operation DTO from the separate arguments. The id decides the path: 0 goes
        /// to the add branch of AddUpdateControlServerConfiguredOperation, and any other value goes
        /// to its update branch. Name is derived from the short code through CommonHelper, and
        /// MainFunctionAddressInMemory is always 0.
        /// </summary>
        private StatusDto AddUpdateOperation(int controlServerId, int shortCode, int contentRequestType, int id, ControlServersOperationDto operation)
        {
            return this.AddUpdateControlServerConfiguredOperation(new ControlServersConfiguredOperationsDto()
            {
                ContentRequestType = contentRequestType,
                ExecutingCommand = operation.ExecutingCommand,
                ExecutingPath = operation.ExecutingPath,
                HasOutputArguments = operation.HasOutputArguments,
                ID = id,
                MainFunctionAddressInMemory = 0,
                Name = CommonHelper.GetOperationTypeByShortCode(shortCode),
                OutputGenerationPath = operation.OutputGenerationPath,
                RecordsCount = operation.RecordsCount,
                ShortCode = shortCode,
                ControlServerId = controlServerId,
                OutputParameterType = operation.OutputParameterType

            });
        }

        #endregion
    }
}
