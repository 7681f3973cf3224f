/*
 * Groups invoice rows and a separate record count into one StatusDto-based response.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Invoice
{
    public class InvoicesListDto : StatusDto
    {
        public InvoicesListDto()
        {
           
        }
        /// <summary>
        /// Null until assigned, since the constructor creates no list.
        /// </summary>
        public IList<InvoiceListDto> Invoices { get; set; }

        public int TotalRecords { get; set; }
    }
}
