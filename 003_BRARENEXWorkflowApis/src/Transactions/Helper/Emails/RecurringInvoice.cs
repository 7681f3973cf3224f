/*
 * Describes a recurring invoice in three tagged classes: RecurringInvoice holds totals and two
 * lists, InvoiceItem holds one line and InvoiceTaxs holds one tax rule. The lists carry
 * ComplexEmailTag markers written as HTML comments, and each element type tags its own properties
 * with SimpleEmailTag tokens.
 */
using System;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class RecurringInvoice
    {
        [SimpleEmailTag(Name = "{{inv_id}}")]
        public string InvoiceId { get; set; }

        /// <summary>
        /// This is a DateTime, not a string, so an unset value is DateTime.MinValue rather than
        /// null; ToDate and FromDate behave the same way.
        /// </summary>
        [SimpleEmailTag(Name = "{{inv_date}}")]
        public DateTime InvoiceDate { get; set; }

        [SimpleEmailTag(Name = "{{user_balance}}")]
        public string UserBalance { get; set; }

        [SimpleEmailTag(Name = "{{user_curr}}")]
        public string UserCurrency { get; set; }

        [SimpleEmailTag(Name = "{{total}}")]
        public string Total { get; set; }

        [SimpleEmailTag(Name = "{{net_pay}}")]
        public string NetPayableAmount { get; set; }

        /// <summary>
        /// This has no initializer, so Items and TaxRules stay null until a caller assigns a list.
        /// </summary>
        [ComplexEmailTag(Start = "<!--recc_start-->", End = "<!--recc_end-->")]
        public List<InvoiceItem> Items { get; set; }

        [ComplexEmailTag(Start = "<!--tax_start-->", End = "<!--tax_end-->")]
        public List<InvoiceTaxs> TaxRules { get; set; }
    }

    public class InvoiceItem
    {
        [SimpleEmailTag(Name = "{{item_name}}")]
        public string ItemName { get; set; }
        /// <summary>
        /// The blank line below does not detach this attribute; it still applies to ItemReccPrice.
        /// </summary>
        [SimpleEmailTag(Name = "{{rec_price}}")]

        public string ItemReccPrice { get; set; }
        [SimpleEmailTag(Name = "{{rec_discount}}")]
        public string Discount { get; set; }
        [SimpleEmailTag(Name = "{{to_date}}")]
        public DateTime ToDate { get; set; }
        [SimpleEmailTag(Name = "{{from_date}}")]
        public DateTime FromDate { get; set; }
        [SimpleEmailTag(Name = "{{rec_net}}")]
        public string NetAmount { get; set; }
    }

    public class InvoiceTaxs
    {
        [SimpleEmailTag(Name = "{{tax_name}}")]
        public string TaxRuleName { get; set; }

        [SimpleEmailTag(Name = "{{tax_percentage}}")]
        public string TaxRate { get; set; }

        [SimpleEmailTag(Name = "{{tax}}")]
        public string TaxAmount { get; set; }

    }
}
