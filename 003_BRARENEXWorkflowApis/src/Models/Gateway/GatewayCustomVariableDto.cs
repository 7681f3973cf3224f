/*
 * Describes one custom gateway variable: its id, display label and field name.
 */
namespace BRARENEX.Workflow.Apis.Models.Gateway
{
    public class GatewayCustomVariableDto
    {
        public int CustomVariableId { get; set; }

        public string DisplayName { get; set; }

        public string FieldName { get; set; }
    }
}
