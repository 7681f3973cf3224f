using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Transaction layer for the Rbx settings and logging operations behind IRbxTransaction, with
    /// the shared plumbing inherited from TransactionBase.
    /// </summary>
    public class RbxTransaction : TransactionBase, IRbxTransaction
    {
        /// <summary>
        /// NoInlining keeps each method as its own call frame, so the JIT never folds it into its
        /// caller and it always appears in stack traces by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public StatusDto UpdateRbxSettings(RbxSettingsDto rbxSettings)
        {
            // one row of settings a server: the server's row is changed, or made the first time
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<RbxSettings>();
                var setting = repository.FirstOrDefault(s => s.ServerId == rbxSettings.ServerId) ?? new RbxSettings();
                AutoMapper.Mapper.Map(rbxSettings, setting);
                if (setting.Id == 0)
                {
                    repository.Insert(setting);
                }
                else
                {
                    repository.Update(setting);
                }
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public RbxSettingsDto GetRbxSettings(int serverId)
        {
            // null when the server has no settings; the roles enabled are listed by name
            using (var scope = new UnitOfWorkScope(true))
            {
                var setting = scope.Repository<RbxSettings>().FirstOrDefault(s => s.ServerId == serverId);
                if (setting == null) return null;
                var dto = AutoMapper.Mapper.Map<RbxSettingsDto>(setting);
                dto.EnabledRoles = new[] { "Web", "Dns", "Mail", "Database" }
                    .Where((role, i) => new[] { setting.WebRoleEnabled, setting.DnsRoleEnabled, setting.MailRoleEnabled, setting.DatabaseRoleEnabled }[i])
                    .ToList();
                dto.IsSuccess = true;
                return dto;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public StatusDto DeleteRbxSettings(int serverId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<RbxSettings>();
                foreach (var setting in repository.Where(s => s.ServerId == serverId).ToList())
                {
                    repository.Delete(setting);
                }
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public RbxLoggingsDto GetRbxLoggingDetails(int serverId, string operationType)
        {
            // the server's last logged operation of that type (of any type when none is named):
            // its packet holds the objects handled, one entry each (RbxLoggingHelper)
            using (var scope = new UnitOfWorkScope(true))
            {
                var logging = scope.Repository<RbxLogging>()
                    .Where(l => l.ServerId == serverId && (string.IsNullOrEmpty(operationType) || l.OperationType == operationType))
                    .OrderByDescending(l => l.ExecutionTime)
                    .FirstOrDefault();
                return new RbxLoggingsDto
                {
                    IsSuccess = true,
                    LoggingList = logging == null || string.IsNullOrEmpty(logging.LoggingPacket)
                        ? new List<RbxLoggingDto>()
                        : (List<RbxLoggingDto>)ConvertFromXml(logging.LoggingPacket, typeof(List<RbxLoggingDto>))
                };
            }
        }
    }
}
