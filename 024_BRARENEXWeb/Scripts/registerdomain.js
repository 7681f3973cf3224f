// The registered domains' pages (DomainRegistration/Index and its grid ListDomainRegistration, RegisterDomain, AddDomain): the
// grid's buttons open a domain's whois, contacts and password in the dialog, or renew, lock, unlock or delete it, by
// the row's registration id; a form's outcome is shown above the list (ShowStatus, the script its request answers).
RegisterDomainManager.prototype.RowId = function (element) {
    return $(element).closest('tr').data('registrationid');
};

// Keeps the grid's container, to show the list anew after a change.
RegisterDomainManager.prototype.BindRegisterDomainGrid = function (container) {
    this.GridContainer = container;
};

RegisterDomainManager.prototype.RegisteraDomain = function (element) {
    location.href = _BaseUrl + 'DomainRegistration/RegisterDomain';
};

// Opens the form adding a domain the registrar already holds for the user, in the dialog.
RegisterDomainManager.prototype.AddDomain = function (element) {
    Layout.OpenModelDialog(_BaseUrl + 'DomainRegistration/AddDomain');
};

// Opens the domain's page of the action (its whois, a contact, its password) in the dialog.
RegisterDomainManager.prototype.Open = function (element, action) {
    Layout.OpenModelDialog(_BaseUrl + 'DomainRegistration/' + action + '?registrationId=' + this.RowId(element));
};

// Runs the action on the domain (renew, lock or unlock, delete) and shows its outcome.
RegisterDomainManager.prototype.Run = function (element, action, data) {
    var self = this;
    Layout.Loading(true);
    $.get(_BaseUrl + 'DomainRegistration/' + action, $.extend({ registrationId: this.RowId(element) }, data), function (result) {
        Layout.Loading(false);
        self.ShowStatus(result.success ? 1 : 0, result.message);
    });
};

RegisterDomainManager.prototype.Delete = function (element) {
    if (confirm($(element).text() + ' ' + $(element).closest('tr').find('td').first().text() + '?')) {
        this.Run(element, 'DeleteDomain');
    }
};

// Shows the outcome above the list (status 1 success), closing the dialog; after a change the list is shown anew.
RegisterDomainManager.prototype.ShowStatus = function (status, message) {
    Layout.CloseModelDialog();
    Layout.ShowMainStatusMsg(status, message);
    if (status == 1 && this.GridContainer) {
        Grid.Load(this.GridContainer, 1);
    }
};
