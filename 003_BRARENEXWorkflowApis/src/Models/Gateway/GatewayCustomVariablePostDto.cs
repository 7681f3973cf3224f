/*
 * Pairs a custom variable's field name with a submitted value.
 */
namespace BRARENEX.Workflow.Apis.Models.Gateway
{
    public class GatewayCustomVariablePostDto
    {
        public string FieldName { get; set; }

        public string FieldValue { get; set; }
    }
}
