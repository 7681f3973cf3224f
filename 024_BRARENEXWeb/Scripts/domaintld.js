// The TLD pages (DomainTLD/Index and its grid ListDomainTLDs, AddTLD): the grid's buttons go to a TLD's page by the
// row's TLD id; the form's price tables get a row for each registration or renewal price added (PriceN/YearN,
// RenewPriceN/RenewYearN, counted in itemcount and renewitemcount) and lose it when removed.
DomainTLDManager.prototype.RowId = function (element) {
    return $(element).closest('tr').data('tldid');
};

// Keeps the grid's container, to show the list anew after a delete.
DomainTLDManager.prototype.BindDomainTLDGrid = function (container) {
    this.GridContainer = container;
};

DomainTLDManager.prototype.AddTLD = function (element) {
    location.href = '/DomainTLD/AddTLD';
};

DomainTLDManager.prototype.AddRegistrantTLD = function (element, registrantId) {
    location.href = '/DomainTLD/AddTLD?registrantId=' + registrantId;
};

DomainTLDManager.prototype.EditTLD = function (element) {
    location.href = '/DomainTLD/AddTLD?tldId=' + this.RowId(element);
};

DomainTLDManager.prototype.DeleteTLD = function (element) {
    var self = this;
    if (!confirm($(element).text() + '?')) {
        return;
    }
    $.get('/DomainTLD/DeleteTLD', { tldId: this.RowId(element) }, function () {
        Grid.Load(self.GridContainer, 1);
    });
};

// Adds the price typed for the years chosen as a row of the table (prefix '' registration, 'Renew' renewal).
DomainTLDManager.prototype.AddRow = function (body, priceField, yearsField, countField, prefix) {
    var price = $(priceField).val(), years = $(yearsField).val();
    if (!price || !years || isNaN(parseFloat(price))) {
        return;
    }
    var count = parseInt($(countField).val() || '0', 10) + 1;
    $(countField).val(count);
    while ($('[name="' + prefix + 'Price' + count + '"]').length) {
        count++;
    }
    var remove = prefix === '' ? 'RemovePrice' : 'RemoveRenewPrice';
    var row = $('<tr></tr>').attr('id', 'div' + prefix + 'PriceRecord' + years)
        .append($('<td></td>').text(price)
            .append($('<input type="hidden" />').attr('name', prefix + 'Price' + count).val(price))
            .append($('<input type="hidden" />').attr('name', prefix + 'Year' + count).val(years)))
        .append($('<td></td>').text($(yearsField).find('option:selected').text()))
        .append($('<td></td>').append($('<a></a>').attr('href', "Javascript:DomainTLD." + remove + "('" + years + "')").text('x')));
    $(body).find('#noPrice').remove();
    $(body).append(row);
    $(yearsField).find('option[value="' + years + '"]').remove();
    // the entry field is left empty for the next price: the form is saved without it (its row holds the price)
    $(priceField).val('').rules('remove', 'required');
};

DomainTLDManager.prototype.AddPrice = function (element) {
    this.AddRow('.divTldRecords', '#Price', '#AllowedYears', '#itemcount', '');
};

DomainTLDManager.prototype.AddRenewPrice = function (element) {
    this.AddRow('.divRenewTLD', '#RenewalPrice', '#RenewPriceAllowedYears', '#renewitemcount', 'Renew');
};

// Removes the row of the years and offers the years again.
DomainTLDManager.prototype.RemoveRow = function (rowId, yearsField, years) {
    $('#' + rowId).remove();
    $(yearsField).append($('<option></option>').val(years).text(years));
};

DomainTLDManager.prototype.RemovePrice = function (years) {
    this.RemoveRow('divPriceRecord' + years, '#AllowedYears', years);
};

DomainTLDManager.prototype.RemoveRenewPrice = function (years) {
    this.RemoveRow('divRenewPriceRecord' + years, '#RenewPriceAllowedYears', years);
};
