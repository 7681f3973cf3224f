/*
 * Carries invoice-level values for an add-on invoice email: header and total fields map to single
 * tokens, while two lists map to marker-delimited blocks, one for AddOnDetail line items and one
 * for AddOnTaxDetail rows.
 */
namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    using BRARENEX.Workflow.Apis.Attributes;
    using System;
    using System.Collections.Generic;

    public class AddOnInvoiceDetail
    {
        [SimpleEmailTag(Name = "{{invoice_no}}")]
        public string InvoiceId { get; set; }

        [SimpleEmailTag(Name = "{{invoice_date}}")]
        public DateTime InvoiceDate { get; set; }

        [SimpleEmailTag(Name = "{{user_balance}}")]
        public string UserBalance { get; set; }

        [SimpleEmailTag(Name = "{{user_curr}}")]
        public string UserCurrency { get; set; }

        /// <summary>
        /// SubTotal, TotalTax and NetPayableAmount are separate strings; nothing here checks that
        /// they add up.
        /// </summary>
        [SimpleEmailTag(Name = "{{sub_total}}")]
        public string SubTotal { get; set; }

        [SimpleEmailTag(Name = "{{total_tax}}")]
        public string TotalTax { get; set; }

        [SimpleEmailTag(Name = "{{net_pay}}")]
        public string NetPayableAmount { get; set; }

        /// <summary>
        /// This uses the same marker-pair attribute as the AddOnDetail flags, but on a list, and
        /// each element brings its own item tokens.
        /// </summary>
        [ComplexEmailTag(Start = "<!--item_detail_start-->", End = "<!--item_detail_end-->")]
        public List<AddOnDetail> AddOnDetail { get; set; }

        [ComplexEmailTag(Start = "<!--tax_start-->", End = "<!--tax_end-->")]
        public List<AddOnTaxDetail> AddOnTaxDetail { get; set; }
    }
}
