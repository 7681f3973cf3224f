// The audit log's pages (Views/AuditLog): the list follows the search fields, and a row opens its detail page.
AuditLogManager.prototype.BindAuditLogGrid = function (container) {
    $('#SearchForm').on('change keyup', 'input', function () {
        Grid.Load(container, 1);
    });
    $(container).on('click', 'tr[data-auditlogid]', function () {
        Layout.OpenModelDialog(_BaseUrl + 'AuditLog/GetDetails?auditlogId=' + $(this).data('auditlogid'));
    });
};

// The audit logs of the user of the button's row.
UserManager.prototype.AuditLogs = function (element, flag) {
    var row = $(element).closest('tr');
    window.location.href = _BaseUrl + 'AuditLog/Index?userId=' + row.data('userid') + '&flag=' + flag;
};
