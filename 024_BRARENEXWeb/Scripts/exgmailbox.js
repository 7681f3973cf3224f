// The mailbox dashboard (Views/ExgMailbox/MailboxDashboard): its litigation hold and ActiveSync links open their pages.
// On ExgMailboxManager's prototype (managers.js), so that the ExgMailbox that Main.js makes keeps them.
var ExgMailbox = $.extend(ExgMailboxManager.prototype, {
    EditLitigationHold: function (mailboxId) {
        location.href = '/ExgMailbox/EditLitigationHold?mailboxId=' + mailboxId;
    },

    // the link (by its id) carries the mailbox's id, name, server role and organization
    ASyncSettings: function (linkId) {
        var link = $('#' + linkId);
        location.href = '/ExgMailbox/ASyncSettings?' + $.param({ mailboxid: link.data('id'), displayname: link.data('displayname'), serverroleid: link.data('serverroleid'), orgname: link.data('organizationname') });
    }
});
