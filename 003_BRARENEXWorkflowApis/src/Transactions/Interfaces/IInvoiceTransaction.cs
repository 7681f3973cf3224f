/*
 * Contract for invoices: cancelling and charging back by id, searching and reading invoices,
 * generating recurring, daily and usage-based items, manual invoices, and unbilled items and
 * users.
 */
using BRARENEX.Workflow.Apis.Models.FtpServer;
using BRARENEX.Workflow.Apis.Models.Invoice;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IInvoiceTransaction

    {
        InvoiceDto CancelInvoice(int invoiceId, int updatedBy);
        InvoiceDto ChargeBackInvoice(int invoiceId, int updatedBy);      
        InvoicesListDto GetInvoices(InvoiceSearchDto invoiceSearch);
        InvoiceDto GetInvoiceDetail(int invoiceId);
        /// <summary>
        /// The three generators take only an apiUserId and return a string rather than a StatusDto.
        /// </summary>
        string GenerateRecurringInvoiceItems(int apiUserId);
        string GenerateTodayInvoices(int apiUserId);
        ManualInvoiceDto ManualInvoice(ManualInvoiceDto invoiceDto);
        InvoiceItemsDto GetInvoiceItems(int userId, string inviceItemstatus = "");
        InvoiceItemsDto GetUserUnbilledInvoiceItems(InvoiceItemSearchDto invoiceItemSearchDto);
        string GenerateUsageBasedInvoiceItem(int apiUserId);
        UnbilledUsersDto GetUnbilledUsers(InvoiceItemSearchDto invoiceItemSearchDto);
    }
}
