namespace BRARENEX.Workflow.Apis.Models.Organization
{
    /// <summary>
    /// An organization's id, name and owner.
    /// </summary>
    public class OrganizationInfoDto
    {
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public int OwnerId { get; set; }
    }
}
