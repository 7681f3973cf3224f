// The auto sign-up pages (AutoSignup/Index and its grid ListInstallations): the grid's buttons act on the row's
// installation (its AutoSignupId); an update or uninstall shows the back end's answer above the list, which is then
// asked anew.
AutoSignupManager.prototype.RowId = function (element) {
    return $(element).closest('tr').data('autosignupid');
};

// Opens the portal (launch 0) or its launch address (launch 1) in a new window.
AutoSignupManager.prototype.Browse = function (element, launch) {
    window.open(_BaseUrl + 'AutoSignup/Redirect?autoSignupId=' + this.RowId(element) + '&launch=' + launch);
};

AutoSignupManager.prototype.UpdateSignup = function (element) {
    this.Post(_BaseUrl + 'AutoSignup/UpdateSignup', this.RowId(element));
};

AutoSignupManager.prototype.Uninstall = function (element) {
    if (!confirm($(element).text() + '?')) {
        return;
    }
    this.Post(_BaseUrl + 'AutoSignup/UninstallAutoSignup', this.RowId(element));
};

AutoSignupManager.prototype.Post = function (url, autoSignupId) {
    $.post(url, { autoSignupId: autoSignupId }, function (html) {
        $('#adduser').html(html);
        Grid.Load($('#AutoSignupGridContainer'), 1);
    });
};
