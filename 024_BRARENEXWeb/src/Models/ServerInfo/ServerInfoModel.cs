using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ServerInfo
{
    public class ServerInfoModel : StatusModel
    {
        /// <summary>
        /// Key, Head and Value describe one displayed row; the remaining members describe the host
        /// server itself.
        /// </summary>
        public string Key { get; set; }

        public string Head { get; set; }

        public string Value { get; set; }


        public string MachineName { get; set; }

        public bool PrimaryServer { get; set; }

        public string ServerIp { get; set; }


        public string Platform { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// Holds the account password as plain text in the model.
        /// </summary>
        public string UserPassword { get; set; }

        public bool IsRepository { get; set; }

        /// <summary>
        /// The release of the agent that answered (none when no agent answered).
        /// </summary>
        public System.DateTime? ReleaseDate { get; set; }

        /// <summary>
        /// The agent's build and whether the server is the primary one, under the names the
        /// server pages' Connect reads (a server whose agent gives no build is not connected).
        /// </summary>
        public string BuildNo => ReleaseDate.HasValue ? ReleaseDate.Value.ToString("yyyyMMdd.HHmm") : null;

        public bool IsPrimary => PrimaryServer;
    }
}
