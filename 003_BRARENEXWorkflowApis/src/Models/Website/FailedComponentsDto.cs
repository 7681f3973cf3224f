/*
 * Names one component; WebsiteCreationReportDto collects these in its FailedComponents list.
 */
namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class FailedComponentsDto
    {
        public string ComponentName { get; set; }
    }
}
