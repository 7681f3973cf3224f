/*
 * Leaf of the resource report, holding a resource name, its provider name and an integer count of
 * the quantity used.
 */
namespace BRARENEX.Workflow.Apis.Models.ServerResourcesReport
{
    public class ServerResourceDto
    {
        public string ResourceName { get; set; }

        public int UsedQuantity { get; set; }

        public string ProviderName { get; set; }
    }
}
