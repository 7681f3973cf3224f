/*
 * Declares the Rbx settings, logging and job calls. Settings are updated, read and deleted per
 * server id. Job logs are fetched for a managed server and can then be searched through
 * SearchRbxJobLogs.
 */
using BRARENEX.Provisioning.Endpoints.Rbx;
using System;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IRbxTransaction
    {
        StatusDto UpdateRbxSettings(RbxSettingsDto rbxSettings);

        RbxSetting GetRbxSettings(int serverId);

        StatusDto DeleteRbxSettings(int serverId, int apiUserId);

        RbxLoggingsDto GetRbxLoggingDetails(int serverId,string operationType);

        IEnumerable<RbxSettingEx> GetRbxSettingsEx(int apiUserId, BRARENEX.Common.Constants.ServerRoles serverRole, bool withServerSummary);

        IEnumerable<RbxLogs> GetRbxJobLogs(RbxLoggingSearchDto input, ServerExDto managedServer, int apiUserId);

        /// <summary>
        /// Returns nothing, so what it gathers can reach the caller only through the two lists it
        /// is given and the out flag success.
        /// </summary>
        void SyncGetRbxJobSummaries(Guid jobId, bool isRecovery, List<RbxLogs> summaries, List<RbxLogs> logs, out bool success);

        RbxJobLogsSearchResultDto SearchRbxJobLogs(List<RbxLogs> logs, RbxLoggingSearchDto input);

        /// <summary>
        /// T must derive from JobCollectors and have a parameterless constructor, which lets the
        /// implementation create the result object itself.
        /// </summary>
        T InvokeCommand<T>(RbxCommandEnvironment env, RbxBackupPathSearchDto data) where T : JobCollectors, new();

        /// <summary>
        /// Same constraint and arguments as InvokeCommand, so the two are interchangeable at the
        /// call site.
        /// </summary>
        T InvokeCommandNoExchangeCmdlets<T>(RbxCommandEnvironment env, RbxBackupPathSearchDto data) where T : JobCollectors, new();
    }
}
