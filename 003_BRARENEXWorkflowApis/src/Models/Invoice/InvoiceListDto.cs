/*
 * Describes one invoice row for a listing, with plan, amounts, status and user name held as plain
 * settable properties over StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Invoice
{
    public class InvoiceListDto : StatusDto
    {
        public int UserId { get; set; }

        public int InvoiceId { get; set; }

        public string PlanName { get; set; }

        /// <summary>
        /// Nullable, so a row can carry no added date; it stays null when unset.
        /// </summary>
        public DateTime? DateAdded { get; set; }

        public decimal NetTotalAmount { get; set; }

        public decimal TotalAmount { get; set; }

        public int InvoiceStatusId { get; set; }

        public string InvoiceStatus { get; set; }

        public string Description { get; set; }

        public string InvoiceType { get; set; }


        public string UserName { get; set; }
    }
}
