/*
 * Holds one file transfer request's server, paths, target address, action, credentials and async
 * flag.
 */
namespace BRARENEX.Web.Models.IO
{
    using BRARENEX.Web.Models.Shared;
    /// <summary>
    /// Unlike the other IO models beside it, this one does not derive from StatusModel.
    /// </summary>
    public class FileTransferModel 
    {
        public int ServerId { get; set; }

        public string SourcePath { get; set; }

        public string DestinationPath { get; set; }

        public string TargetServerIp { get; set; }

        public string Action { get; set; }

        public bool IsAsyncTransfer { get; set; }

        public string userName { get; set; }

        public string userPassword { get; set; }
    }
}
