using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ServersTransaction
    {
        #region Backup

        /// <summary>
        /// The version of the server's last backup: how many of its backup jobs have completed (kept with its
        /// backup settings' managed server and session, else with the server).
        /// </summary>
        public int DetectRsNextBackupVersionNo(int serverId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var setting = scope.Repository<RbxSettings>().FirstOrDefault(r => r.ServerId == serverId);
                var logServerId = setting == null ? serverId : setting.ManagedServerId;
                var source = setting == null ? null : setting.SessionName;
                return scope.Repository<RbxJobLog>().Where(l => l.ServerId == logServerId && l.IsSummary && !l.IsRecovery)
                    .Count(l => l.Level == RbxBackupTransaction.CompletedLevel && l.Source == source);
            }
        }

        #endregion
    }
}
