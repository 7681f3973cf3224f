/*
 * Carries one gateway custom variable: its id, its display name, and the field name and value it
 * pairs.
 */
using System.ComponentModel.DataAnnotations;
namespace BRARENEX.Web.Models.Gateway
{
    public class GatewayCustomVariableModel
    {
        public int CustomVariableId { get; set; }
        public string DisplayName { get; set; }
        public string FieldName { get; set; }
        public string FieldValue { get; set; }
    }
}
