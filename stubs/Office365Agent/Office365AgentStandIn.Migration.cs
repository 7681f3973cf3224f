// Stand-in for the Office 365 provisioning agent (see Office365AgentStandIn.cs), its Exchange Online hybrid
// migration side: each tenant's migration endpoints (the on-premises Exchange they reach) and migration batches
// (source endpoint, target delivery domain, the mailboxes to move), in memory. A batch is made from an endpoint the
// tenant holds; starting it syncs its mailboxes (Synced); a synced batch can be completed (Completed); a batch and a
// batch's user are removed when asked. No Microsoft service is reached.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Stubs.Office365Agent
{
    public partial class Office365AgentStandIn
    {
        #region Migration state

        public class Migration
        {
            public Dictionary<string, ExchangeMigrationEndpointPDto> Endpoints { get; } = new Dictionary<string, ExchangeMigrationEndpointPDto>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, MigrationBatchInfoPDto> Batches { get; } = new Dictionary<string, MigrationBatchInfoPDto>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, List<MigrationUserPDto>> BatchUsers { get; } = new Dictionary<string, List<MigrationUserPDto>>(StringComparer.OrdinalIgnoreCase);
        }

        private readonly Dictionary<string, Migration> _migrations = new Dictionary<string, Migration>();

        /// <summary>
        /// The tenant's migration state (the tenant must be kept).
        /// </summary>
        private Migration MigrationOf(ExchangeSettingsPDto cred)
        {
            CustomerOf(cred?.CustomerId);
            if (!_migrations.TryGetValue(cred.CustomerId, out var migration))
                _migrations[cred.CustomerId] = migration = new Migration();
            return migration;
        }

        private static MigrationBatchInfoPDto BatchOf(Migration migration, string batchName)
        {
            return migration.Batches.TryGetValue(batchName ?? string.Empty, out var batch) ? batch : throw new FaultException("There is no migration batch " + batchName + ".");
        }

        private static string Now() => DateTime.UtcNow.ToString("s", CultureInfo.InvariantCulture);

        #endregion

        #region Migration endpoints and batches

        public StatusPDto CreateExchangeMigrationEndpoint(ExchangeSettingsPDto cred, ExchangeMigrationEndpointPDto endpointInfo)
        {
            lock (_tenants)
            {
                var migration = MigrationOf(cred);
                if (string.IsNullOrEmpty(endpointInfo?.MigrationEndpointName) || migration.Endpoints.ContainsKey(endpointInfo.MigrationEndpointName))
                    return Status(false, "The migration endpoint " + endpointInfo?.MigrationEndpointName + " exists already, or no name was given.");
                migration.Endpoints[endpointInfo.MigrationEndpointName] = endpointInfo;
                return Status(true, null);
            }
        }
        public Task<StatusPDto> CreateExchangeMigrationEndpointAsync(ExchangeSettingsPDto cred, ExchangeMigrationEndpointPDto endpointInfo) => Task.FromResult(CreateExchangeMigrationEndpoint(cred, endpointInfo));

        public StatusPDto CreateMigrationBatch(ExchangeSettingsPDto cred, NewMigrationBatchPDto endpointInfo)
        {
            lock (_tenants)
            {
                var migration = MigrationOf(cred);
                if (string.IsNullOrEmpty(endpointInfo?.Name) || migration.Batches.ContainsKey(endpointInfo.Name))
                    return Status(false, "The migration batch " + endpointInfo?.Name + " exists already, or no name was given.");
                if (!migration.Endpoints.ContainsKey(endpointInfo.EndpointName ?? string.Empty))
                    return Status(false, "There is no migration endpoint " + endpointInfo.EndpointName + ".");
                var users = (endpointInfo.UsersToMigrate ?? new List<string>()).Where(u => !string.IsNullOrWhiteSpace(u)).Distinct(StringComparer.OrdinalIgnoreCase)
                    .Select(u => new MigrationUserPDto { Username = u, EmailAddress = u, MailboxGuid = Guid.NewGuid().ToString(), Status = "Queued", State = "Active", StatusSummary = "Queued", WorkflowStage = "Validation" })
                    .ToList();
                migration.BatchUsers[endpointInfo.Name] = users;
                migration.Batches[endpointInfo.Name] = new MigrationBatchInfoPDto
                {
                    Identity = endpointInfo.Name,
                    Status = "Created",
                    TotalCount = users.Count,
                    MigrationType = "ExchangeRemoteMove",
                    BatchDirection = "Onboarding",
                    CreationDateTime = Now(),
                    TargetDeliveryDomain = endpointInfo.TargetDeliveryDomain,
                    SourceEndPoint = endpointInfo.EndpointName,
                    CreatedBy = CustomerOf(cred.CustomerId).Partner
                };
                return Status(true, null);
            }
        }
        public Task<StatusPDto> CreateMigrationBatchAsync(ExchangeSettingsPDto cred, NewMigrationBatchPDto endpointInfo) => Task.FromResult(CreateMigrationBatch(cred, endpointInfo));

        public MigrationBatchListPDto GetMigrationBatches(ExchangeSettingsPDto cred, string endpointName)
        {
            lock (_tenants)
            {
                var batches = MigrationOf(cred).Batches.Values
                    .Where(b => string.IsNullOrEmpty(endpointName) || string.Equals(b.SourceEndPoint, endpointName, StringComparison.OrdinalIgnoreCase));
                return new MigrationBatchListPDto { IsSucceed = true, StatusMessage = "Success", MigrationBatches = batches.ToList() };
            }
        }
        public Task<MigrationBatchListPDto> GetMigrationBatchesAsync(ExchangeSettingsPDto cred, string endpointName) => Task.FromResult(GetMigrationBatches(cred, endpointName));

        /// <summary>
        /// Syncs the batch's mailboxes; a completed batch is not started again.
        /// </summary>
        public StatusPDto StartMigrationBatch(ExchangeSettingsPDto cred, string batchName)
        {
            lock (_tenants)
            {
                var migration = MigrationOf(cred);
                var batch = BatchOf(migration, batchName);
                if (batch.Status == "Completed")
                    return Status(false, "The migration batch " + batchName + " is completed.");
                batch.Status = "Synced";
                batch.StartDateTime = batch.StartDateTime ?? Now();
                batch.InitialSyncDateTime = batch.InitialSyncDateTime ?? batch.StartDateTime;
                batch.LastSyncedTime = Now();
                batch.SyncedCount = batch.TotalCount;
                foreach (var user in migration.BatchUsers[batchName])
                {
                    user.Status = user.StatusSummary = "Synced";
                    user.WorkflowStage = "Synchronization";
                    user.LastSuccessfulSyncTime = batch.LastSyncedTime;
                }
                return Status(true, null);
            }
        }
        public Task<StatusPDto> StartMigrationBatchAsync(ExchangeSettingsPDto cred, string batchName) => Task.FromResult(StartMigrationBatch(cred, batchName));

        /// <summary>
        /// Completes a synced batch; one not synced yet is refused.
        /// </summary>
        public StatusPDto CompleteMigrationBatch(ExchangeSettingsPDto cred, string batchName)
        {
            lock (_tenants)
            {
                var migration = MigrationOf(cred);
                var batch = BatchOf(migration, batchName);
                if (batch.Status != "Synced")
                    return Status(false, "The migration batch " + batchName + " is not synced (" + batch.Status + ").");
                batch.Status = "Completed";
                batch.FinalizedCount = batch.SyncedCount;
                foreach (var user in migration.BatchUsers[batchName])
                {
                    user.Status = user.StatusSummary = "Completed";
                    user.WorkflowStage = "Finalization";
                }
                return Status(true, null);
            }
        }
        public Task<StatusPDto> CompleteMigrationBatchAsync(ExchangeSettingsPDto cred, string batchName) => Task.FromResult(CompleteMigrationBatch(cred, batchName));

        public StatusPDto RemoveMigrationBatch(ExchangeSettingsPDto cred, string batchName)
        {
            lock (_tenants)
            {
                var migration = MigrationOf(cred);
                BatchOf(migration, batchName);
                migration.Batches.Remove(batchName);
                migration.BatchUsers.Remove(batchName);
                return Status(true, null);
            }
        }
        public Task<StatusPDto> RemoveMigrationBatchAsync(ExchangeSettingsPDto cred, string batchName) => Task.FromResult(RemoveMigrationBatch(cred, batchName));

        public MigrationUserListPDto GetMigrationUsers(ExchangeSettingsPDto cred, string batchName)
        {
            lock (_tenants)
            {
                var migration = MigrationOf(cred);
                BatchOf(migration, batchName);
                return new MigrationUserListPDto { IsSucceed = true, StatusMessage = "Success", MigrationUsers = migration.BatchUsers[batchName].ToList() };
            }
        }
        public Task<MigrationUserListPDto> GetMigrationUsersAsync(ExchangeSettingsPDto cred, string batchName) => Task.FromResult(GetMigrationUsers(cred, batchName));

        /// <summary>
        /// Takes the user out of the batch that holds it.
        /// </summary>
        public StatusPDto RemoveMigrationUser(ExchangeSettingsPDto cred, string migrationUser)
        {
            lock (_tenants)
            {
                var migration = MigrationOf(cred);
                foreach (var pair in migration.BatchUsers)
                {
                    var user = pair.Value.FirstOrDefault(u => string.Equals(u.Username, migrationUser, StringComparison.OrdinalIgnoreCase));
                    if (user == null)
                        continue;
                    pair.Value.Remove(user);
                    var batch = migration.Batches[pair.Key];
                    batch.TotalCount = pair.Value.Count;
                    batch.SyncedCount = Math.Min(batch.SyncedCount, batch.TotalCount);
                    return Status(true, null);
                }
                return Status(false, "There is no migration user " + migrationUser + ".");
            }
        }
        public Task<StatusPDto> RemoveMigrationUserAsync(ExchangeSettingsPDto cred, string migrationUser) => Task.FromResult(RemoveMigrationUser(cred, migrationUser));

        public MigrationBatchInfoPDto GetMigrationBatchDetail(ExchangeSettingsPDto cred, string batchName)
        {
            lock (_tenants)
                return BatchOf(MigrationOf(cred), batchName);
        }
        public Task<MigrationBatchInfoPDto> GetMigrationBatchDetailAsync(ExchangeSettingsPDto cred, string batchName) => Task.FromResult(GetMigrationBatchDetail(cred, batchName));

        #endregion
    }
}
