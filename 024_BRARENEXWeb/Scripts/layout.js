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

// Closes the frame's dialog.
Layout.CloseModelDialog = function () {
    $('#ModelDialog').modal('hide');
    $('#ModelDialogBody').empty();
};

// Shows a status message above the page: status 1 success, else failure.
Layout.ShowMainStatusMsg = function (status, message) {
    $('#MainStatusMsg').html($('<div class="alert"></div>').addClass(status == 1 ? 'alert-success' : 'alert-danger').text(message));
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

// The helpers the views' scripts share.
var Common = {
    // The panel's address of path (e.g. "WebServer/GetDomainControllers").
    MakeUrl: function (path) {
        return _BaseUrl + path;
    }
};
