/*
 * Holds FTP connection settings: server, port, user name, password and a folder path.
 */
namespace BRARENEX.Workflow.Apis.Models.IO
{
    public class RbxFtpCredentialsDto
    {
        public string FolderPath { get; set; }
        public string Server { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
    }
}
