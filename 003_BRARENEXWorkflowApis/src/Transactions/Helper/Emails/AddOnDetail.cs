/*
 * Holds one add-on line item for an email, pairing each property either with a single template
 * token through SimpleEmailTag or with a start and end HTML comment marker pair through
 * ComplexEmailTag.
 */
namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    using BRARENEX.Workflow.Apis.Attributes;
    using System;

    public class AddOnDetail
    {
        /// <summary>
        /// Prices, quantities and discounts are strings, so any number or currency formatting must
        /// already be applied when they are set; only the two dates stay DateTime.
        /// </summary>
        [SimpleEmailTag(Name = "{{item_name}}")]
        public string Name { get; set; }

        [SimpleEmailTag(Name = "{{item_quantity}}")]
        public string Quantity { get; set; }

        [SimpleEmailTag(Name = "{{item_price}}")]
        public string UnitPrice { get; set; }

        [SimpleEmailTag(Name = "{{total_item_price}}")]
        public string TotalPrice { get; set; }

        [SimpleEmailTag(Name = "{{item_net_price}}")]
        public string NetAmount { get; set; }

        [SimpleEmailTag(Name = "{{item_discount}}")]
        public string Discount { get; set; }

        [SimpleEmailTag(Name = "{{todate}}")]
        public DateTime ToDate { get; set; }

        [SimpleEmailTag(Name = "{{fromdate}}")]
        public DateTime FromDate { get; set; }

        /// <summary>
        /// These two flags use a marker pair rather than a token, which ties a bool to a delimited
        /// block of the template.
        /// </summary>
        [ComplexEmailTag(Start = "<!--setup_start_detail-->", End = "<!--setup_end_detail-->")]
        public bool IsSetup { get; set; }

        [ComplexEmailTag(Start = "<!--advance_start_detail-->", End = "<!--advance_end_detail-->")]
        public bool IsAdvancePayment { get; set; }
    }
}
