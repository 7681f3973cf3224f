// The resources page (Resources/Index): the catalogue's list (Resources/ListResources) in its container, shown for
// the kind of resource chosen above it; its buttons add a resource and sell the resources ticked as add-ons.
AddOnManager.prototype.BindAddOnGrid = function (container) {
    this.GridContainer = container;
};

// The list anew for the kind chosen (the select, or the kind given): "global" and "custom" the whole catalogue (the
// back end's search has no narrowing to either), "composite" the composite resources, else the resources of the
// server role chosen (by its name).
AddOnManager.prototype.ListResourceServerChange = function (element, kind) {
    var value = kind || $(element).val() || 'global';
    var search = {};
    if (value == 'composite') {
        search.IsComposite = true;
    } else if (value != 'global' && value != 'custom') {
        search.RoleName = $(element).find('option:selected').text();
    }
    var container = $(this.GridContainer || '#AddOnGridContainer');
    Layout.Loading(true);
    $.get(_BaseUrl + 'Resources/ListResources', search, function (html) {
        container.html(html);
        Layout.Loading(false);
    });
};

AddOnManager.prototype.AddResource = function (element) {
    location.href = _BaseUrl + 'Resources/AddResource';
};

// The resources ticked in the list, sold on a sold plan (Resources/SellResources).
AddOnManager.prototype.SellResources = function (element) {
    var selected = $('input.sell-resource:checked').map(function () { return this.value; }).get();
    location.href = _BaseUrl + 'Resources/SellResources?selected=' + encodeURIComponent(selected.join(','));
};
