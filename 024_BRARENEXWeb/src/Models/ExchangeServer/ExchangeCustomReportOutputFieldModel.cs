/*
 * Pairs one output field's name with its value, both as strings.
 */
namespace BRARENEX.Web.Models.ExchangeServer
{
    public class ExchangeCustomReportOutputFieldModel
    {
        public string FieldName { get; set; }

        public string FieldValue { get; set; }
    }
}
