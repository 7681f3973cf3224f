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
