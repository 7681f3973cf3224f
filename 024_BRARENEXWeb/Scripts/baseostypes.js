// The base OS types page (Resources/BaseOsTypes): the list (Resources/ListBaseOsTypes) is in its container, kept as
// the other grids' binders keep theirs; the rows' buttons are the list's own links and forms (nothing more to bind).
BaseOsTypesManager.prototype.BindTypesGrid = function (container) {
    this.GridContainer = container;
};
