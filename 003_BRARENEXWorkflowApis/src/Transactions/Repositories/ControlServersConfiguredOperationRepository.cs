using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.ControlServers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The control servers' configured operations in the controlserversconfiguredoperation tables.
    /// Each call works in the unit of work its caller opened (which then keeps what it wrote when it
    /// ends), else in one of its own.
    /// </summary>
    public class ControlServersConfiguredOperationRepository : IControlServersConfiguredOperationRepository
    {
        #region Reads

        public ControlServersConfiguredOperationsDto GetControlServerRequestType(ControlServersConfiguredOperationsDto operationsDto)
        {
            return Run(scope =>
            {
                // each as the operation configured on the control server (ControlServersConfiguredOperationDto), with the state
                // of the first operation it runs
                var operations = scope.Query<ControlServersConfiguredOperationDto>(
                    @"SELECT o.id AS ControlServerOperationId, o.id AS ControlServerConfiguredOperationId, o.name AS OperationName,
                             o.name AS OperationDisplayName, o.controlserverid, o.serverid, o.forallprovisioningservers,
                             o.executingcommand, o.executingpath, o.hasoutputarguments, o.outputgenerationpath, o.recordscount,
                             o.outputparametertype, true AS IsConfigured, o.toolid > 0 AS IsGeneral,
                             coalesce(i.isenabled, false) AS IsEnabled, i.interval, i.starttime, coalesce(i.istimerequire, false) AS IsTimeRequire
                      FROM controlserversconfiguredoperation o
                      LEFT JOIN LATERAL (SELECT * FROM controlserversconfiguredoperationingredient g
                                         WHERE g.controlserversconfiguredoperationid = o.id ORDER BY g.id LIMIT 1) i ON true
                      WHERE o.controlserverid = @ControlServerId
                        AND (@ServerId = 0 OR o.forallprovisioningservers OR o.serverid = @ServerId
                             OR EXISTS (SELECT 1 FROM controlserver2configuredoperation l
                                        WHERE l.controlserversconfiguredoperationid = o.id AND l.serverid = @ServerId))
                      ORDER BY o.name", new { operationsDto.ControlServerId, operationsDto.ServerId }).ToList<ControlServersOperationDto>();
                operationsDto.ControlServersConfiguredOperation = operations;
                operationsDto.TotalRecords = operations.Count;
                operationsDto.IsSuccess = true;
                return operationsDto;
            }, false);
        }

        public ControlServers2ProvisioningServersDto GetAllProvisioningServersByControlServerId(ControlServersConfiguredOperationsDto operationsDto)
        {
            var servers = ProvisioningServers(operationsDto.ControlServerId);
            return new ControlServers2ProvisioningServersDto { ControlServers2ProvisioningServers = servers, TotalRecords = servers.Count, IsSuccess = true };
        }

        public ControlServers2ProvisioningServerDto GetProvisioningServersDetails(ControlServersConfiguredOperationsDto operationsDto)
        {
            return ProvisioningServers(operationsDto.ControlServerId).FirstOrDefault(s => s.ServerId == operationsDto.ID);
        }

        /// <summary>
        /// The servers the control server's operations run for (every server for an operation that
        /// runs for all of them), with the operation's name as the task.
        /// </summary>
        private List<ControlServers2ProvisioningServerDto> ProvisioningServers(int controlServerId)
        {
            return Run(scope => scope.Query<ControlServers2ProvisioningServerDto>(
                @"SELECT DISTINCT c.controlserverid, c.systemname || '_' || c.friendlyname AS ControlServerDisplayName, s.serverid,
                         coalesce(s.displayname, s.name) AS ProvisioningServerDisplayName, s.serverip AS ProvisioningServerIP,
                         o.name AS TaskName, true AS IsSuccess
                  FROM controlservers c
                  JOIN controlserversconfiguredoperation o ON o.controlserverid = c.controlserverid
                  LEFT JOIN controlserver2configuredoperation l ON l.controlserversconfiguredoperationid = o.id
                  JOIN servers s ON s.serverid = l.serverid OR l.forallprovisioningservers OR o.forallprovisioningservers
                  WHERE c.controlserverid = @controlServerId
                  ORDER BY ProvisioningServerDisplayName, TaskName", new { controlServerId }).ToList(), false);
        }

        #endregion

        #region Writes

        public void AddControlServerConfiguredOperation(ControlServersConfiguredOperationsDto operationsDto)
        {
            Run(scope =>
            {
                operationsDto.ID = scope.Query<int>(
                    @"INSERT INTO controlserversconfiguredoperation (controlserverid, serverid, name, shortcode, contentrequesttype,
                          executingcommand, executingpath, hasoutputarguments, mainfunctionaddressinmemory, outputgenerationpath,
                          recordscount, outputparametertype, toolid, forallprovisioningservers)
                      VALUES (@ControlServerId, @ServerId, @Name, @ShortCode, @ContentRequestType, @ExecutingCommand, @ExecutingPath,
                          @HasOutputArguments, @MainFunctionAddressInMemory, @OutputGenerationPath, @RecordsCount, @OutputParameterType,
                          @ToolId, @ForAllProvisioningServers)
                      RETURNING id", operationsDto).Single();
                foreach (var toolStatus in operationsDto.ControlServerToolsStatus)
                {
                    toolStatus.ControlServersConfiguredOperationId = operationsDto.ID;
                    toolStatus.Id = scope.Query<int>(
                        @"INSERT INTO controlservertoolsstatus (controlserversconfiguredoperationid, controlserverid, operationtype,
                              absolutepath, preventexecuting, recordscountforgenerate, recordscountforinject, recordscountforserialize,
                              hascommandlineargumentsforgenerate, hascommandlineargumentsforinject, hascommandlineargumentsforserialize,
                              commandlineargumentsforgenerate, commandlineargumentsforinject, commandlineargumentsforserialize,
                              mainfunctionaddressinmemory)
                          VALUES (@ControlServersConfiguredOperationId, @ControlServerId, @OperationType, @AbsolutePath, @PreventExecuting,
                              @RecordsCountForGenerate, @RecordsCountForInject, @RecordsCountForSerialize,
                              @HasCommandLineArgumentsForGenerate, @HasCommandLineArgumentsForInject, @HasCommandLineArgumentsForSerialize,
                              @CommandLineArgumentsForGenerate, @CommandLineArgumentsForInject, @CommandLineArgumentsForSerialize,
                              @MainFunctionAddressInMemory)
                          RETURNING id", toolStatus).Single();
                }
                return 0;
            }, true);
        }

        public void AddControlServersConfiguredOperationIngredient(ControlServersOperationDto ingredient)
        {
            Execute(@"INSERT INTO controlserversconfiguredoperationingredient (controlserversconfiguredoperationid, controlserveroperationid,
                          operationname, operationdisplayname, roleid, starttime, interval, istimerequire, isenabled, isgeneral, ishidden)
                      VALUES (@ControlServerConfiguredOperationId, @ControlServerOperationId, @OperationName, @OperationDisplayName, @RoleId,
                          @StartTime, @Interval, @IsTimeRequire, @IsEnabled, @IsGeneral, @IsHidden)", ingredient);
        }

        public void AddControlServer2ConfiguredOperation(ControlServersConfiguredOperationsDto operationsDto)
        {
            Execute(@"INSERT INTO controlserver2configuredoperation (controlserverid, serverid, controlserversconfiguredoperationid, forallprovisioningservers)
                      VALUES (@ControlServerId, @ServerId, @ID, @ForAllProvisioningServers)", operationsDto);
        }

        public void UpdateControlServerConfiguredOperation(ControlServersConfiguredOperationsDto operationsDto)
        {
            Execute(@"UPDATE controlserversconfiguredoperation SET serverid = @ServerId, name = coalesce(@Name, name), shortcode = @ShortCode,
                          contentrequesttype = @ContentRequestType, executingcommand = @ExecutingCommand, executingpath = @ExecutingPath,
                          hasoutputarguments = @HasOutputArguments, mainfunctionaddressinmemory = @MainFunctionAddressInMemory,
                          outputgenerationpath = @OutputGenerationPath, recordscount = @RecordsCount,
                          outputparametertype = @OutputParameterType, toolid = @ToolId, forallprovisioningservers = @ForAllProvisioningServers
                      WHERE id = @ID AND controlserverid = @ControlServerId", operationsDto);
            // the operations it runs are those it is given (their days kept, start and whether they run), when it is given any
            if (operationsDto.ControlServersConfiguredOperation != null && operationsDto.ControlServersConfiguredOperation.Any())
            {
                DeleteControlServerConfiguredOperationIngredient(operationsDto);
                foreach (var ingredient in operationsDto.ControlServersConfiguredOperation)
                {
                    ingredient.ControlServerConfiguredOperationId = operationsDto.ID;
                    AddControlServersConfiguredOperationIngredient(ingredient);
                }
            }
        }

        public void UpdateControlServer2ConfiguredOperation(ControlServersConfiguredOperationsDto operationsDto)
        {
            Execute(@"UPDATE controlserver2configuredoperation SET serverid = @ServerId, forallprovisioningservers = @ForAllProvisioningServers
                      WHERE controlserversconfiguredoperationid = @ID AND controlserverid = @ControlServerId", operationsDto);
        }

        public void DeleteControlServerConfiguredOperation(ControlServersConfiguredOperationsDto operationsDto)
        {
            Execute("DELETE FROM controlserversconfiguredoperation WHERE id = @ID AND controlserverid = @ControlServerId", operationsDto);
        }

        public void DeleteControlServerConfiguredOperationIngredient(ControlServersConfiguredOperationsDto operationsDto)
        {
            Execute("DELETE FROM controlserversconfiguredoperationingredient WHERE controlserversconfiguredoperationid = @ID", operationsDto);
        }

        public void DeleteControlServer2ConfiguredOperation(ControlServersConfiguredOperationsDto operationsDto)
        {
            Execute("DELETE FROM controlserver2configuredoperation WHERE controlserversconfiguredoperationid = @ID AND controlserverid = @ControlServerId", operationsDto);
        }

        public void UpdateAllControlServerOperation(int controlserverId)
        {
            Execute(@"UPDATE controlserversconfiguredoperation o SET forallprovisioningservers = c.forallprovisioningservers
                      FROM controlservers c WHERE c.controlserverid = o.controlserverid AND o.controlserverid = @controlserverId;
                      UPDATE controlserver2configuredoperation l SET forallprovisioningservers = c.forallprovisioningservers
                      FROM controlservers c WHERE c.controlserverid = l.controlserverid AND l.controlserverid = @controlserverId", new { controlserverId });
        }

        #endregion

        #region Unit of work

        private void Execute(string sql, object param)
        {
            Run(scope => scope.Execute(sql, param), true);
        }

        /// <summary>
        /// Runs the work in the caller's unit of work (which then keeps a write when it ends), else in
        /// a short one of its own that keeps it.
        /// </summary>
        private static T Run<T>(Func<UnitOfWorkScope, T> work, bool write)
        {
            var current = UnitOfWorkScope.Current;
            if (current != null)
            {
                var result = work(current);
                if (write)
                {
                    current.SetAutoComplete();
                }
                return result;
            }
            using (var scope = new UnitOfWorkScope())
            {
                var result = work(scope);
                scope.Commit();
                return result;
            }
        }

        #endregion
    }
}
