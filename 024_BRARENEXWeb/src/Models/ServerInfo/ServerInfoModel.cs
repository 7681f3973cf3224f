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
    }
}
