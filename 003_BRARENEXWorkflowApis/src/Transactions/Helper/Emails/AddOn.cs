/*
 * Holds the data for an add-on email: a list of resources and one invoice detail, each marked by a
 * start and end HTML comment pair.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    /// <summary>
    /// Both properties use ComplexEmailTag, so each names a start and end marker rather than a
    /// single placeholder name.
    /// </summary>
    public class AddOn
    {

        /// <summary>
        /// Gets / sets  Resources
        /// </summary>
        [ComplexEmailTag(Start = "<!--resources_start-->", End = "<!--resources_end-->")]
        public List<AddonsList> Resources { get; set; }

        /// <summary>
        /// Gets / sets  AddOnInvoiceDetail
        /// </summary>
        [ComplexEmailTag(Start = "<!--invoice_detail_start-->", End = "<!--invoice_detail_end-->")]
        public AddOnInvoiceDetail AddOnInvoiceDetail { get; set; }
    }
}
