// The panel's page-wide helpers, called from the views' scripts and AJAX options.
var Layout = {
    // Shows (true) or hides (false) the loading overlay while a request runs.
    Loading: function (show) {
        if (show) {
            $('#loading').show();
        } else {
            $('#loading').hide();
        }
    }
};

// Shows the advanced search of a list page (the AdvSearchSection) when its simple search is used; kind 1 hides it.
Layout.ShowHideAdvSearch = function (element, kind) {
    if (kind == 1) {
        $('#AdvSearch').hide();
    } else {
        $('#AdvSearch').show();
    }
};

// Opens url (a detail page) in the frame's dialog.
Layout.OpenModelDialog = function (url) {
    Layout.Loading(true);
    $('#ModelDialogBody').load(url, function () {
        Layout.Loading(false);
        $('#ModelDialog').modal('show');
    });
};

// The timers of the virtual machines list's rows whose state is awaited (Vm/ListVms clears them at each load).
Layout.VmProgressTimers = [];

// Closes the frame's dialog.
Layout.CloseModelDialog = function () {
    $('#ModelDialog').modal('hide');
    $('#ModelDialogBody').empty();
};

// Shows a status message above the page: status 1 success, else failure.
Layout.ShowMainStatusMsg = function (status, message) {
    $('#MainStatusMsg').html($('<div class="alert"></div>').addClass(status == 1 ? 'alert-success' : 'alert-danger').text(message));
};

// The page scripts' message boxes: an error's message, then onClose (e.g. the field to mend is focused).
var Alert = {
    Error: function (message, onClose) {
        window.alert(message);
        if (onClose) {
            onClose();
        }
    }
};

// The lists (Views/Shared/Grid): a page of a list is asked from its postback address with the list's search form.
var Grid = {
    // Asks the list anew (its first page) in place of the one in container.
    Load: function (container, page) {
        var grid = $(container).find('.hc-grid').addBack('.hc-grid').first();
        var query = $('#SearchForm').serialize();
        Layout.Loading(true);
        $.get(grid.data('url'), (query ? query + '&' : '') + 'CurrentPage=' + page + '&PageSize=' + grid.data('pagesize'), function (html) {
            grid.replaceWith(html);
            Layout.Loading(false);
        });
    },
    // Asks the next page's rows and puts them in place of the link to it.
    More: function (element, page) {
        var grid = $(element).closest('.hc-grid');
        var query = $('#SearchForm').serialize();
        $.get(grid.data('url'), (query ? query + '&' : '') + 'CurrentPage=' + page + '&PageSize=' + grid.data('pagesize'), function (html) {
            $(element).closest('tr').replaceWith(html);
        });
        return false;
    }
};

// Loads the side menu and the head of the signed-in frame anew (after a change they show).
Layout.RefreshSideMenu = function () {
    $('#SideMenu').load(_BaseUrl + 'Home/SideMenu');
};
Layout.RefreshHeadMenu = function () {
    $('#HeadMenu').load(_BaseUrl + 'Home/Head');
};

// The helpers the views' scripts share; among them the contact forms' state field (DomainRegistration/RegistrantContact,
// TechnicalContact): the states of the country chosen (Setting/GetStates), or a state typed in ("Other").
var Common = {
    // Fills the form's state list for its country; once the countries have loaded (onLoad 1) the contact's state is
    // chosen, or shown as typed where the list lacks it.
    GetStates: function (formId, onLoad) {
        var form = $('#' + formId), states = form.find('#ExistingState');
        $.getJSON(_BaseUrl + 'Setting/GetStates', { countryId: form.find('#Country').val() }, function (result) {
            states.empty();
            $.each((result && result.Data) || [], function (i, option) {
                states.append($('<option></option>').val(option.Value).text(option.DisplayName));
            });
            var state = form.find('#hiddenState').val();
            if (onLoad == 1 && state && state != '0') {
                states.val(state);
                if (states.val() != state) {
                    form.find('#NewState').val(state);
                    Common.ToggleState(formId, 1);
                }
            }
        });
    },
    // Shows the typed state (other 1) or the list of the country's states (0); IsExisting posts which one.
    ToggleState: function (formId, other) {
        var form = $('#' + formId);
        form.find('#existingSpan').toggle(other != 1);
        form.find('#otherSpan').toggle(other == 1);
        form.find('#NewState').prop('disabled', other != 1);
        form.find('#IsExisting').val(other == 1 ? 1 : 0);
    },
    // The panel's address of path (e.g. "WebServer/GetDomainControllers").
    MakeUrl: function (path) {
        return _BaseUrl + path;
    }
};

// The text boxes of AutocompleteFor (data-ac-url): as a name is typed, the action named answers the matching items
// (label and value), offered in a list under the box; the value picked is what the form posts.
$(document).on('input', 'input[data-ac-url]', function () {
    var box = $(this), listId = this.id + 'Suggestions';
    if (!box.attr('list')) {
        box.attr('list', listId).after($('<datalist></datalist>').attr('id', listId));
    }
    $.getJSON(box.data('ac-url'), { term: box.val() }, function (items) {
        $('#' + listId).html($.map(items, function (item) {
            return $('<option></option>').attr('value', item.value).attr('data-id', item.id).text(item.label);
        }));
    });
});

// A box left with a name tells the page's autocompleteselect handler the item picked (id, label, value), or none
// when the name is no suggestion's.
$(document).on('change', 'input[data-ac-url]', function () {
    var value = this.value, option = $('#' + this.id + 'Suggestions option').filter(function () { return this.value === value; }).first();
    $(this).trigger('autocompleteselect', [{ item: option.length ? { id: option.data('id'), label: option.text(), value: value } : null }]);
});

// Keeps the page's address boxes (class ipmask) to digits and dots and its number boxes (class number) to digits.
Layout.ApplyIpMask = function () {
    $(document).off('keypress.ipmask').on('keypress.ipmask', 'input.ipmask, input.number', function (e) {
        var key = String.fromCharCode(e.which);
        if (e.which > 31 && !($(this).hasClass('ipmask') ? /[0-9.]/ : /[0-9]/).test(key)) {
            e.preventDefault();
        }
    });
};

// Shows a status message at the top of the open dialog (status 1 success, else failure); with closeDialog the
// dialog closes and the message shows above the page.
Layout.ShowPopupStatusMsg = function (status, message, closeDialog) {
    Layout.HidePopupStatusMsg();
    if (closeDialog) {
        Layout.CloseModelDialog();
        Layout.ShowMainStatusMsg(status, message);
        return;
    }
    $('#ModelDialogBody').prepend($('<div class="alert" id="PopupStatusMsg"></div>').addClass(status == 1 ? 'alert-success' : 'alert-danger').text(message));
};

// Takes the dialog's status message away.
Layout.HidePopupStatusMsg = function () {
    $('#PopupStatusMsg').remove();
};
