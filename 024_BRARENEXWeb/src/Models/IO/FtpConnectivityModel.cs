/*
 * Holds an FTP server's address, port and login for a server id, plus the fields inherited from
 * StatusModel.
 */
namespace BRARENEX.Web.Models.IO
{
    using BRARENEX.Web.Models.Shared;
    public class FtpConnectivityModel:StatusModel
    {
        public int ServerId { get; set; }

        public string FtpServer { get; set; }

        public string FtpPort { get; set; }

        public string UserName { get; set; }

        public string UserPassword { get; set; }
    }
}
