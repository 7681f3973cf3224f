/*
 * Carries a migration batch name together with its Office 365 organization id and owning
 * organization id.
 */
namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class MigrationBatchOpsDto
    {
        public string Name { get; set; }
        public int O365OrganizationId { get; set; }
        public int OrganizationId { get; set; }
    }
}
