/*
 * Holds a VM usage id paired with a decimal multiplier, both plain settable properties.
 */
namespace BRARENEX.Workflow.Apis.Models.Invoice
{
    public class InvoiceItemDetail
    {
        public InvoiceItemDetail()
        {
        }

        public int VmUsageId { get; set; }
        public decimal Multiplier { get; set; }
    }
}
