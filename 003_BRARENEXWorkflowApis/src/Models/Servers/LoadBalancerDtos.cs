namespace BRARENEX.Workflow.Apis.Models.Servers
{
    /// <summary>
    /// A server that holds a role for a provider: a place a new resource can go.
    /// </summary>
    public class DataCenterOVHDetailModel
    {
        public int ServerId { get; set; }
        public int ServerRoleId { get; set; }
        public string DisplayName { get; set; }
        public string ProviderName { get; set; }
    }

    /// <summary>
    /// A virtualization node a new virtual machine can go to (ServerId 0: none found).
    /// </summary>
    public class ServerForVirtualMachineDto : ServerDto
    {
        public string vmCenterExternalId { get; set; }
    }

    /// <summary>
    /// A website of a customer and the server role it is on.
    /// </summary>
    public class ServerRelatedSiteEntityDetailDto
    {
        public int ServerId { get; set; }
        public int ServerRoleId { get; set; }
        public int WebsiteId { get; set; }
    }

    /// <summary>
    /// A virtual machine of a customer with its unique name (stem "-virtualmachine-" number).
    /// </summary>
    public class CustomerVirtualMachineDto
    {
        public int VirtualMachineId { get; set; }
        public int ServerId { get; set; }
        public string vmUniqueId { get; set; }
    }
}
