/*
 * Pairs a field name with a value as one report argument.
 */
namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeGenericReportArgumentsDto
    {
        public string FieldName { get; set; }
        public string FieldValue { get; set; }
    }
}
