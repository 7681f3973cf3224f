namespace BRARENEX.Workflow.Azure.InputModels
{
    /// <summary>
    /// The account's secret and directory and the network an Azure action works in.
    /// </summary>
    public class AzureDto
    {
        public string AL_ClientSecret { get; set; }
        public string AL_TenantID { get; set; }
        public string NetworkResourceGroup { get; set; }
        public string NetworkName { get; set; }
        public string NetworkSubnetName { get; set; }
    }
}
