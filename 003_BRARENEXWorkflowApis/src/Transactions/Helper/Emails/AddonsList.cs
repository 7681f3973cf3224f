/*
 * Describes an add-on resource's stock for an email: its name plus its total, unit size and sold
 * counts.
 */
namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    using BRARENEX.Workflow.Apis.Attributes;

    public class AddonsList
    {
        [SimpleEmailTag(Name = "{{resource_name}}")]
        public string ResourceName { get; set; }

        /// <summary>
        /// Unlike most email models here, these counts are ints, so an unset one reads as 0.
        /// </summary>
        [SimpleEmailTag(Name = "{{total_quantity}}")]
        public int Quantity { get; set; }

        [SimpleEmailTag(Name = "{{unit_size}}")]
        public int UnitSize { get; set; }

        [SimpleEmailTag(Name = "{{sold_quantity}}")]
        public int SoldQuantity { get; set; }
    }
}
