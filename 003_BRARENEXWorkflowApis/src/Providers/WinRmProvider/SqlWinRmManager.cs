using System.Collections.Generic;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Databases;
using BRARENEX.Workflow.Apis.Providers.WinRmProvider.Interfaces;
using BRARENEX.Workflow.Apis.Transactions;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Providers.WinRmProvider
{
    /// <summary>
    /// Runs the SQL role's scripts on the server of input.ServerId through its databases agent,
    /// and answers the script's outcome as its first output line.
    /// </summary>
    public class SqlWinRmManager : IWinRmManager
    {
        public WinRmOutputDto CallPowerShellScript(WinRmEnums.PowershellScript script, WinRmInputDto input)
        {
            StatusPDto result;
            using (var endpoint = new EndpointsTransaction().GetDatabasesEndpoint(input.ServerId))
            {
                switch (script)
                {
                    case WinRmEnums.PowershellScript.AddSqlDatabase:
                        result = endpoint.CreateDatabase(new CreateDatabasePDto
                        {
                            ServerName = input.InstanceName,
                            DatabaseName = input.DatabaseName,
                            DatabasePath = input.DatabasePath,
                            AdminName = input.UserName,
                            AdminPassword = input.Password,
                            DataFileSize = (int)input.MaxMdfSize,
                            LogFileSize = (int)input.MaxLdfSize
                        });
                        break;
                    case WinRmEnums.PowershellScript.BackupSqlDatabase:
                        result = endpoint.BackupDatabase(new BackupDatabasePDto
                        {
                            ServerName = input.InstanceName,
                            DatabaseName = input.DatabaseName,
                            AdminName = input.UserName,
                            AdminPassword = input.Password,
                            BackupFilePath = input.TargetPath + input.SourcePath
                        });
                        break;
                    default:
                        result = endpoint.RestoreDatabase(new DatabaseBasePDto
                        {
                            ServerName = input.InstanceName,
                            DatabaseName = input.DatabaseName,
                            DatabasePath = input.DatabasePath,
                            AdminName = input.UserName,
                            AdminPassword = input.Password,
                            BackupFilePath = input.SourcePath
                        });
                        break;
                }
            }

            var outcome = JsonConvert.SerializeObject(new
            {
                Status = true,
                ExecutionOutput = new { ExecutionStatus = result.IsSucceed, Message = result.StatusMessage }
            });
            return new WinRmOutputDto { Status = true, Output = new List<string> { outcome } };
        }
    }
}
