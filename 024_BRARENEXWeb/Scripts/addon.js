// The resource catalogue (Resources/Index and its grid ListResources): its Add resource and Sell resources buttons, and
// the list of the resource type its filter names (global: every resource; composite: the composite ones; else a role's).
AddOnManager.prototype.AddResource = function (element) {
    location.href = _BaseUrl + 'Resources/AddResource';
};

// Sells the resources ticked in the grid as add-ons.
AddOnManager.prototype.SellResources = function (element) {
    location.href = _BaseUrl + 'Resources/SellResources?selected=' + $('input.sell-resource:checked').map(function () { return this.value; }).get().join(',');
};

// Keeps the grid's container, to show the list anew for another resource type.
AddOnManager.prototype.BindAddOnGrid = function (container) {
    this.GridContainer = container;
};

AddOnManager.prototype.ListResourceServerChange = function (element, type) {
    var value = type || $(element).val(), container = this.GridContainer || $('#AddOnGridContainer');
    $.get(_BaseUrl + 'Resources/ListResources', value == 'global' ? {} : value == 'composite' ? { IsComposite: true } : { RoleName: value }, function (html) {
        container.html(html);
    });
};
