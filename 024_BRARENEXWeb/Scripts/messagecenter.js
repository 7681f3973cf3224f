// The message center's pages (Views/MessageCenter): a row of a message list opens the message, its buttons
// post their action and show the answer, the message forms are sent and answered in place.
MessageCenterManager.prototype.BindMessageCenterGrid = function (container) {
    $(container).on('click', 'tr[data-messageid] td:not(.actions)', function () {
        window.location.href = _BaseUrl + 'MessageCenter/ShowMessageDetails?messageId=' + $(this).closest('tr').data('messageid');
    });
    $(container).on('click', 'button[data-url]', function () {
        MessageCenter.Post($(this).data('url'));
    });
};

// Posts to url (a form's fields when form is given) and shows the answer; a success reloads the page, or goes to next.
MessageCenterManager.prototype.Post = function (url, form, next) {
    $.post(url, form ? $(form).serialize() : null, function (result) {
        Layout.ShowMainStatusMsg(result.Status ? 1 : 0, result.StatusMessage);
        if (result.Status) {
            if (next) { window.location.href = next; } else { window.location.reload(); }
        }
    });
    return false;
};
