// The invoice pages (Invoice/InvoicesListIndex, MyInvoicesIndex, UnbilledUsersIndex and their grids): a row's
// Details button opens the invoice of the row (data-invoiceid) or the unbilled items of its user (data-userid).
InvoiceManager.prototype.InvoiceDetails = function (element) {
    location.href = '/Invoice/Index?invoiceid=' + $(element).closest('tr').data('invoiceid');
};

InvoiceManager.prototype.MyInvoiceDetails = function (element) {
    location.href = '/Invoice/Index?invoiceid=' + $(element).closest('tr').data('invoiceid');
};

InvoiceManager.prototype.UnbilledInvoiceDetails = function (element) {
    var row = $(element).closest('tr');
    location.href = '/Invoice/UnbilledInvoiceItems?UserId=' + row.data('userid') + '&userName=' + encodeURIComponent(row.data('username') || '');
};

// Keeps the unbilled users' list container (UnbilledUsersIndex), as the other grids' binders keep theirs; its rows'
// Details buttons are Invoice.UnbilledInvoiceDetails.
UserManager.prototype.BindUserGrid = function (container) {
    this.GridContainer = container;
};
