// The Exchange organizations' list (Views/Organizations/ListOrganizations): each row's buttons open the organization's
// Exchange pages, sync it or delete it. A row carries data-organizationid and data-systemname.
var ExchangeOrganization = {
    Row: function (button) {
        return $(button).closest('tr');
    },

    // opens the controller's page of the row's organization
    Open: function (button, controller) {
        var row = ExchangeOrganization.Row(button);
        location.href = '/' + controller + '?organizationId=' + row.data('organizationid') + '&organizationName=' + encodeURIComponent(row.data('systemname') || '');
    },

    MailBoxes: function (button) { ExchangeOrganization.Open(button, 'ExgMailbox'); },
    DistributionList: function (button) { ExchangeOrganization.Open(button, 'ExchangeDistributionList'); },
    MailContacts: function (button) { ExchangeOrganization.Open(button, 'ExchangeMailContact'); },
    MailDomains: function (button) { ExchangeOrganization.Open(button, 'ExchangeMailDomains'); },
    ResourceMailbox: function (button) { ExchangeOrganization.Open(button, 'ExchangeResourceMailbox'); },
    PublicFolders: function (button) { ExchangeOrganization.Open(button, 'ExchangePublicFolder'); },
    JournalRule: function (button) { ExchangeOrganization.Open(button, 'ExchangeJournalRule'); },
    BlockedDomainRule: function (button) { ExchangeOrganization.Open(button, 'ExchangeBlockedDomainRule'); },
    MailDisclaimer: function (button) { ExchangeOrganization.Open(button, 'ExchangeMailDisclaimer'); },

    // asks the back end to sync the organization; the page shows the outcome
    TriggerSync: function (button) {
        $.post('/Organizations/TriggerSync', { organizationId: ExchangeOrganization.Row(button).data('organizationid') }, function () {
            location.reload();
        });
    },

    // deletes the organization once confirmed, then shows the list anew
    DeleteOrganization: function (button) {
        var row = ExchangeOrganization.Row(button);
        if (!confirm($(button).text() + ' ' + row.data('systemname') + '?')) {
            return;
        }
        $.post('/Organizations/DeleteOrganization', { organizationId: row.data('organizationid') }, function (status) {
            if (status && !status.IsSuccess) {
                alert(status.ErrorDesc || status.ErrorCode);
            }
            Grid.Load('#OrganizationsGrid', 1);
        });
    }
};
