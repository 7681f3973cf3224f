// The purchased plans' list (PurchasedPlan/Index): its button opens the plans the user may buy.
SoldPlanManager.prototype.PurchasePlan = function () {
    location.href = _BaseUrl + 'PurchasedPlan/PurchaseAPlanIndex';
};

// Keeps the list's container.
SoldPlanManager.prototype.BindSoldPlanGrid = function (container) {
    this.GridContainer = container;
};
