namespace BRARENEX.Workflow.Apis.Models.IO
{
    /// <summary>
    /// A share check as the controller hands it on: the request with its caller and the key its
    /// password is kept with.
    /// </summary>
    public class UncConnectivity : UncConnectivityDto
    {
        public int ApiUserId { get; set; }
        public string EncryptKey { get; set; }
    }

    /// <summary>
    /// An FTP folder check as the controller hands it on.
    /// </summary>
    public class FtpConnectivity : FtpConnectivityDto
    {
        public int ApiUserId { get; set; }
        public string EncryptKey { get; set; }
    }
}
