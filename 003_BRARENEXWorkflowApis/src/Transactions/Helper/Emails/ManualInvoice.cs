/*
 * Holds the values for a manual invoice email in the same attribute-tagged form. Scalar fields
 * carry a {{...}} token, while the item lines and tax lines are lists marked by start and end HTML
 * comments, each element a small tagged class. The properties hold no logic, so how a list repeats
 * a block or how a DateTime becomes text depends on the code that reads these attributes.
 */
using BRARENEX.Workflow.Apis.Attributes;
using System;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class ManualInvoice
    {
        #region properties

        [SimpleEmailTag(Name = "{{invoice_id}}")]
        public string InvoiceId { get; set; }

        [SimpleEmailTag(Name = "{{invoice_date}}")]
        public DateTime InvoiceDate { get; set; }

        [SimpleEmailTag(Name = "{{invoice_desc}}")]
        public string InvoiceDesc { get; set; }

        [SimpleEmailTag(Name = "{{user_balance}}")]
        public string UserBalance { get; set; }

        [SimpleEmailTag(Name = "{{user_curr}}")]
        public string UserCurrency { get; set; }

        [SimpleEmailTag(Name = "{{sub_total}}")]
        public string SubTotal { get; set; }

        [SimpleEmailTag(Name = "{{net_pay}}")]
        public string NetPayableAmount { get; set; }

        [SimpleEmailTag(Name = "{{total_tax}}")]
        public string TotalTax { get; set; }

        /// <summary>
        /// Each Items element supplies its own {{item_name}}, dates and price tokens, so one list
        /// entry lines up with one set of those tokens.
        /// </summary>
        [ComplexEmailTag(Start = "<!--item_detail_start-->", End = "<!--item_detail_end-->")]
        public List<Items> Items { get; set; }

        [ComplexEmailTag(Start = "<!--tax_start-->", End = "<!--tax_end-->")]
        public List<ItemsTaxs> TaxRules { get; set; }

        /// <summary>
        /// This is the only complex-tagged property that is a bool rather than an object or list.
        /// It starts as true, so every new ManualInvoice has it set unless a caller clears it.
        /// </summary>
        [ComplexEmailTag(Start = "<!--Invoice_detail_start-->", End = "<!--Invoice_detail_end-->")]
        public bool IsItemDetailExist { get; set; } = true;

        #endregion end properties
    }

    public class Items
    {
        #region properties

        [SimpleEmailTag(Name = "{{item_name}}")]
        public string ItemName { get; set; }

        [SimpleEmailTag(Name = "{{to_date}}")]
        public DateTime ToDate { get; set; }

        [SimpleEmailTag(Name = "{{from_date}}")]
        public DateTime FromDate { get; set; }

        [SimpleEmailTag(Name = "{{item_price}}")]
        public string ItemPrice { get; set; }

        #endregion
    }

    public class ItemsTaxs
    {
        #region properties
        [SimpleEmailTag(Name = "{{tax_name}}")]
        public string TaxRuleName { get; set; }

        [SimpleEmailTag(Name = "{{tax_percentage}}")]
        public string TaxRate { get; set; }

        [SimpleEmailTag(Name = "{{tax}}")]
        public string TaxAmount { get; set; }

        #endregion end properties
    }
}
