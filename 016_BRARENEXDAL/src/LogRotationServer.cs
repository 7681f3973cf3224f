using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL
{
    /// <summary>
    /// The server of a log rotation: its address and the user its websites' logs belong to; a
    /// server no longer in the panel is deleted.
    /// </summary>
    public class LogRotationServer
    {
        public int ServerId { get; set; }

        public string ServerIp { get; set; }

        public string Username { get; set; }

        public bool IsDeleted { get; set; }

        public static LogRotationServer Of(int serverId)
        {
            var server = new UnitOfWork().FindBy<Servers>(x => x.ServerId == serverId).FirstOrDefault();
            return server == null
                ? new LogRotationServer { ServerId = serverId, IsDeleted = true }
                : new LogRotationServer { ServerId = serverId, ServerIp = server.ServerIp, Username = server.UserName };
        }
    }
}
