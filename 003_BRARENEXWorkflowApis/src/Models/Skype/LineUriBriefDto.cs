namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// A line URI as the lists show it: its id, the number, the server role it was added on and the user
    /// it was added for.
    /// </summary>
    public class LineUriBriefDto
    {
        public int LineURIId { get; set; }
        public string LineURI { get; set; }
        public int ServerRoleId { get; set; }
        public int AddedBy { get; set; }
    }
}
