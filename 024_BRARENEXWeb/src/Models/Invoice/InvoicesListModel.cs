/*
 * Paged collection of invoice rows with a total count; the constructor sets the message shown when
 * there are no rows, and Invoices stays null until it is assigned.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Invoice
{
    public class InvoicesListModel : PaginationModel
    {
        public InvoicesListModel()
        {
            EmptyRecordMessage = "No Invoice(s) available.";
        }

        public IList<InvoiceListModel> Invoices { get; set; }

        public int TotalRecords { get; set; }
    }
}
