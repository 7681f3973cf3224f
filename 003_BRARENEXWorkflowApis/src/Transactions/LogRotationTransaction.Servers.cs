using System.Linq;
using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Helpers;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// What the log rotation reads of its server, and its mapper.
    /// </summary>
    public partial class LogRotationTransaction
    {
        /// <summary>
        /// The log rotation settings and their rows map by name (Profiles.LogRotationProfile).
        /// </summary>
        public new IMapper Mapper { get; set; } = ProfileMapper;

        // built once: a mapper configuration is costly to build and its mapper is safe to share
        private static readonly IMapper ProfileMapper = new MapperConfiguration(cfg => cfg.AddProfile<Profiles.LogRotationProfile>()).CreateMapper();

        /// <summary>
        /// The server's name, which its archived logs are kept under at the remote log host.
        /// </summary>
        private static DtoValueBase<string> HostName(int serverId)
        {
            return new DtoValueBase<string> { Value = new UnitOfWork().FindBy<Servers>(x => x.ServerId == serverId).Select(x => x.Name).FirstOrDefault() };
        }

        /// <summary>
        /// Whether the server's log archives are scanned for viruses (its custom plan's "ClamAvScan").
        /// </summary>
        private static LogArchiveScanSettings GetClamAntSettings(int serverId)
        {
            return new LogArchiveScanSettings { Enabled = CustomPlanTransaction.Get(serverId, "ClamAvScan") == bool.TrueString };
        }
    }
}
