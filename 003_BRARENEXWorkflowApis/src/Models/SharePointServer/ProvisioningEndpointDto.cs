namespace BRARENEX.Workflow.Apis.Models.SharePointServer
{
    /// <summary>
    /// A provisioning endpoint of a section: the agent of the server role that does the named work
    /// (Id is that server role's id).
    /// </summary>
    public class ProvisioningEndpointDto
    {
        public int Id { get; set; }

        public string Section { get; set; }

        public string Name { get; set; }

        public string ServerIp { get; set; }
    }
}
