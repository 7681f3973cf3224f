/*
 * Holds the values for one email as a tree of plain classes: SellPlan holds one InvoiceDetail,
 * which holds lists of ItemDetail and itemTaxDetail entries. Each property carries an attribute
 * that names either a single placeholder string or a start and end marker pair. The marker strings
 * use HTML comment syntax, so they stay invisible if left in an HTML body.
 */
using BRARENEX.Workflow.Apis.Attributes;
using System;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class SellPlan
    {
        [SimpleEmailTag(Name = "{{plan_name}}")]
        public String PlanName { get; set; }

        [SimpleEmailTag(Name = "{{plan_quantity}}")]
        public String PlanQuantity { get; set; }

        /// <summary>
        /// A marker pair is used here instead of a single placeholder because the value is an
        /// object with its own tagged properties, not one string.
        /// </summary>
        [ComplexEmailTag(Start = "<!--invoice_detail_start-->", End = "<!--invoice_detail_end-->")]
        public InvoiceDetail InvoiceDetail { get; set; }
    }

    public class InvoiceDetail
    {
        [SimpleEmailTag(Name = "{{invoice_no}}")]
        public String InvoiceId { get; set; }

        /// <summary>
        /// This is a DateTime, while the amounts beside it are strings.
        /// </summary>
        [SimpleEmailTag(Name = "{{invoice_date}}")]
        public DateTime InvoiceDate { get; set; }

        [SimpleEmailTag(Name = "{{user_balance}}")]
        public String UserBalance { get; set; }

        [SimpleEmailTag(Name = "{{user_curr}}")]
        public String UserCurrency { get; set; }

        [SimpleEmailTag(Name = "{{sub_total}}")]
        public String SubTotal { get; set; }

        [SimpleEmailTag(Name = "{{total_tax}}")]
        public String TotalTax { get; set; }

        [SimpleEmailTag(Name = "{{net_pay}}")]
        public String NetPayableAmount { get; set; }

        /// <summary>
        /// Lists also take a marker pair, and each ItemDetail in the list has its own full set of
        /// item placeholders.
        /// </summary>
        [ComplexEmailTag(Start = "<!--item_detail_start-->", End = "<!--item_detail_end-->")]
        public List<ItemDetail> ItemDetail { get; set; }

        [ComplexEmailTag(Start = "<!--tax_start-->", End = "<!--tax_end-->")]
        public List<itemTaxDetail> ItemTaxDetail { get; set; }
    }

    public class ItemDetail
    {
        [SimpleEmailTag(Name = "{{item_name}}")]
        public String Name { get; set; }

        [SimpleEmailTag(Name = "{{item_quantity}}")]
        public String Quantity { get; set; }

        [SimpleEmailTag(Name = "{{item_price}}")]
        public String UnitPrice { get; set; }

        [SimpleEmailTag(Name = "{{total_item_price}}")]
        public String TotalPrice { get; set; }

        [SimpleEmailTag(Name = "{{item_net_price}}")]
        public String NetAmount { get; set; }

        [SimpleEmailTag(Name = "{{item_discount}}")]
        public String Discount { get; set; }

        [SimpleEmailTag(Name = "{{todate}}")]
        public DateTime ToDate { get; set; }

        [SimpleEmailTag(Name = "{{fromdate}}")]
        public DateTime FromDate { get; set; }

        /// <summary>
        /// These three flags put the marker-pair attribute on a Boolean, so each pair marks a
        /// section tied to a true/false value rather than to nested data.
        /// </summary>
        [ComplexEmailTag(Start = "<!--setup_start_detail-->", End = "<!--setup_end_detail-->")]
        public Boolean IsSetup { get; set; }

        [ComplexEmailTag(Start = "<!--promotional_start_detail-->", End = "<!--promotional_end_detail-->")]
        public Boolean IsPromotional { get; set; }

        [ComplexEmailTag(Start = "<!--advance_start_detail-->", End = "<!--advance_end_detail-->")]
        public Boolean IsAdvancePayment { get; set; }

    }

    /// <summary>
    /// The lowercase class name is referenced as it stands by InvoiceDetail.ItemTaxDetail, so
    /// renaming it means changing that list type too.
    /// </summary>
    public class itemTaxDetail
    {
        [SimpleEmailTag(Name = "{{tax_name}}")]
        public String TaxRuleName { get; set; }

        [SimpleEmailTag(Name = "{{tax_percentage}}")]
        public String TaxRate { get; set; }
    }
}
