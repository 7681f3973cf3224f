/*
 * Pairs a user name with an Office 365 organization id as a request payload.
 */
namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class MigrationBatchUserDeletionDto
    {
        public string UserName { get; set; }
        public int O365OrganizationId { get; set; }
    }
}
