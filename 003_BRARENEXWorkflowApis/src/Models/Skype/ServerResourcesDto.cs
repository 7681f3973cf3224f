namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// A managed server's resources as the server resources report holds them, found by its address.
    /// </summary>
    public class ServerResourcesDto
    {
        public int ServerId { get; set; }

        public string ServerName { get; set; }

        public string Ip { get; set; }
    }
}
