namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    /// <summary>
    /// Whether the domain controller answered with the account given.
    /// </summary>
    public class ADConnectivityResponseDto
    {
        public bool IsConnected { get; set; }
    }
}
