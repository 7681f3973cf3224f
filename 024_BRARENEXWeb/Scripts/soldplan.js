// The sell-plan page (SoldPlan/AddSoldPlan): choosing a plan shows the page again for that plan, with its billing
// details (its prices, the discounts and the recurring duration it is sold at), keeping the user and quantity typed.
SoldPlanManager.prototype.OnPlanChange = function (element) {
    location.href = _BaseUrl + 'SoldPlan/AddSoldPlan?planId=' + encodeURIComponent($(element).val() || 0)
        + '&userName=' + encodeURIComponent($('#UserName').val() || '')
        + '&quantity=' + encodeURIComponent($('#Quantity').val() || 1);
};

// The sell-plan page: the billing fields are given only when the sale has billing details ('True' when it has none).
SoldPlanManager.prototype.EnableDisableBillingDetails = function (noBillingDetails) {
    $('#divBillingDetails2').find('input, select').prop('disabled', String(noBillingDetails).toLowerCase() === 'true');
};
