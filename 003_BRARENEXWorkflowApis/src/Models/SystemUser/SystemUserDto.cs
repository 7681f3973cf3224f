namespace BRARENEX.Workflow.Apis.Models.SystemUser
{
    /// <summary>
    /// A search for a website's system users: those to pass over and the most to count.
    /// </summary>
    public class SystemUserDto
    {
        public int Skip { get; set; }
        public int Take { get; set; }
        public int WebsiteId { get; set; }
    }
}
