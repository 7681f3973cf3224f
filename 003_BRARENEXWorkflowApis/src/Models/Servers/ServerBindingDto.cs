namespace BRARENEX.Workflow.Apis.Models.Servers
{
    /// <summary>
    /// A binding of a server: a role service the server offers under a name, whether it is the
    /// remote kind and whether it is running.
    /// </summary>
    public class ServerBindingDto
    {
        public string BindingName { get; set; }

        public string ServerIp { get; set; }

        public bool IsRemote { get; set; }

        public bool IsActive { get; set; }
    }
}
