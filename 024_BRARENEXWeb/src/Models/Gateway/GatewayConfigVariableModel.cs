/*
 * Model for one gateway configuration variable: its id, name, description, help text and value,
 * plus the IsFixed and IsPost flags, built on TemplateModel.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Gateway
{
    public class GatewayConfigVariableModel : TemplateModel
    {
        public int GatewayConfigVariableId { get; set; }
        public string VariableName { get; set; }
        public string VariableDescription { get; set; }
        public bool IsFixed { get; set; }
        public bool IsPost { get; set; }
        public string HelpText { get; set; }
        public string VariableValue { get; set; }
    }
}
