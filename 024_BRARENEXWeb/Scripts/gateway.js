// The payment gateway pages (Gateway/Index and its grid ListGateways, EditGateway, CustomizeGateway): the grid's
// buttons go to a gateway's pages by the row's gateway id; the forms' sections are shown and hidden.
GatewayManager.prototype.RowId = function (element) {
    return $(element).data('id') || $(element).closest('tr').data('gatewayid');
};

// Keeps the grid's container, to show the list anew after a delete.
GatewayManager.prototype.BindGatewayGrid = function (container) {
    this.GridContainer = container;
};

GatewayManager.prototype.AddGateway = function (element, isHtml) {
    location.href = '/Gateway/EditGateway?gatewayId=0&htmlFlag=' + (String(isHtml).toLowerCase() === 'true');
};

GatewayManager.prototype.EditGateway = function (element) {
    location.href = '/Gateway/EditGateway?gatewayId=' + this.RowId(element);
};

// A gateway's variables (step 2 of its settings).
GatewayManager.prototype.ConfigureGateway = function (element) {
    location.href = '/Gateway/CustomizeGateway?gatewayid=' + this.RowId(element);
};

GatewayManager.prototype.GatewayCurrencySetting = function (element) {
    location.href = '/Gateway/GatewayCurrencySetting?gatewayId=' + this.RowId(element);
};

// The buttons of the rows of ListGateway (PartialViews): the row's id is on the button.
GatewayManager.prototype.Customize = function (element) {
    this.ConfigureGateway(element);
};

GatewayManager.prototype.GatewayCurrencySettings = function (element) {
    this.GatewayCurrencySetting(element);
};

GatewayManager.prototype.Delete = function (element) {
    this.DeleteGateway(element);
};

// The owner's values of the gateway's variables (GatewayConfig); integrating a gateway is giving them.
GatewayManager.prototype.GatewayConfig = function (element) {
    location.href = '/Gateway/GatewayConfig?gatewayId=' + this.RowId(element);
};

GatewayManager.prototype.Integrate = function (element) {
    this.GatewayConfig(element);
};

// The signed-in user's values of the gateway's variables, shown under the row.
GatewayManager.prototype.GatewaySetting = function (element) {
    var row = $(element).closest('tr');
    row.next('.gateway-settings').remove();
    $.get('/Gateway/GetGatewaySettings', { gatewayId: this.RowId(element) }, function (html) {
        $('<tr class="gateway-settings"><td colspan="' + row.children('td').length + '"></td></tr>').insertAfter(row).children('td').html(html);
    });
};

GatewayManager.prototype.DeleteGateway = function (element) {
    var self = this;
    if (!confirm($(element).text() + '?')) {
        return;
    }
    $.get('/Gateway/DeleteGateway', { gatewayId: this.RowId(element) }, function () {
        Grid.Load(self.GridContainer, 1);
    });
};

// EditGateway: the card expiry as one field (the upper row) or as month and year (the lower rows), as the page's
// showupper and showlower say.
GatewayManager.prototype.ShowHide = function () {
    $('.rUpper').toggle($('#showupper').val() === 'true');
    $('.rLower').toggle($('#showlower').val() === 'true');
};

// CustomizeGateway: the value row is for a variable with a fixed value only.
GatewayManager.prototype.ShowHideConfigVarRow = function () {
    $('#varval').closest('.form-group').toggle($('#hasfixed').is(':checked'));
};

// CustomizeGateway: the variable typed in the add row is saved with the others.
GatewayManager.prototype.AddConfigVariables = function () {
    $('#CustomizeGateway').submit();
};

// CustomizeGateway: the variable of the row (the view passes its row number, the row's id "row" + n) is left out
// of the variables saved; the rows after it take the indexes the binder reads (from 0, without a gap); the list
// is saved. On EditGateway the row leaves the custom variables posted with the gateway's settings.
GatewayManager.prototype.DelCustomVar = function (row) {
    var form = $('#CustomizeGateway');
    if (!form.length) {
        $('#EditGateway #row' + row).remove();
        this.IndexCustomVars();
        return;
    }
    form.find('#row' + row).remove();
    form.find('tr[id^="row"]').each(function (index) {
        $(this).find('[name^="GatewayConfVariables["]').attr('name', function (i, name) {
            return name.replace(/^GatewayConfVariables\[\d+\]/, 'GatewayConfVariables[' + index + ']');
        });
    });
    form.submit();
};

// EditGateway: the custom variables' table (rows "row" + n, each posting GatewayCustomVariables[k].CustomVariableId,
// DisplayName and FieldName with the gateway's settings) and its add/edit panel (.CVariables: varname, varval); the
// operation field tells a new variable (-1) from the row being edited (1, its row number in Rowid).
GatewayManager.prototype.ShowHideCustomFields = function () {
    var panel = $('#EditGateway .CVariables');
    if (panel.is(':visible')) {
        panel.hide();
        return;
    }
    $('#operation').val(-1);
    $('#varname, #varval').val('');
    panel.show();
    $('#varname').focus();
};

GatewayManager.prototype.EditCustomVar = function (row, index) {
    var tr = $('#EditGateway #row' + row);
    $('#operation').val(1);
    $('#Rowid').val(row);
    $('#Rowlistcount').val(index);
    $('#varname').val(tr.find('input[name$=".DisplayName"]').val());
    $('#varval').val(tr.find('input[name$=".FieldName"]').val());
    $('#EditGateway .CVariables').show();
};

// The panel's name and value (both mandatory) go into the row edited, or into a new row at the table's end.
GatewayManager.prototype.AddCustomVariables = function () {
    var name = $.trim($('#varname').val()), value = $.trim($('#varval').val());
    if (!name || !value) {
        $(name ? '#varval' : '#varname').focus();
        return;
    }
    var rows = $('#customFields tr[id^="row"]'), tr;
    if ($('#operation').val() == 1) {
        tr = rows.filter('#row' + $('#Rowid').val());
    } else {
        var last = 0;
        rows.each(function () {
            last = Math.max(last, parseInt(this.id.substring(3), 10) || 0);
        });
        tr = $('<tr><td><span></span><input type="hidden" name="GatewayCustomVariables[0].CustomVariableId" value="0" />'
            + '<input type="hidden" name="GatewayCustomVariables[0].DisplayName" /></td>'
            + '<td><span></span><input type="hidden" name="GatewayCustomVariables[0].FieldName" /></td>'
            + '<td><div class="btn-group"><button type="button" class="btn-white btn btn-xs"><i class="fa fa-pencil"></i></button>'
            + '<button type="button" class="btn-white btn btn-xs"><i class="fa fa-trash"></i></button></div></td></tr>')
            .attr('id', 'row' + (last + 1));
        tr.find('button').first().attr('onclick', "Gateway.EditCustomVar('" + (last + 1) + "', '" + rows.length + "');")
            .next().attr('onclick', "Gateway.DelCustomVar('" + (last + 1) + "');");
        $('#notfound').before(tr);
    }
    tr.find('td:eq(0) span').text(name);
    tr.find('input[name$=".DisplayName"]').val(name);
    tr.find('td:eq(1) span').text(value);
    tr.find('input[name$=".FieldName"]').val(value);
    this.IndexCustomVars();
    $('#operation').val(-1);
    $('#varname, #varval').val('');
    $('#EditGateway .CVariables').hide();
};

// EditGateway: the rows' variables take the indexes the binder reads (from 0, without a gap); the counts follow and
// the "none" row shows when there is no variable.
GatewayManager.prototype.IndexCustomVars = function () {
    var rows = $('#customFields tr[id^="row"]');
    rows.each(function (index) {
        $(this).find('[name^="GatewayCustomVariables["]').attr('name', function (i, name) {
            return name.replace(/^GatewayCustomVariables\[\d+\]/, 'GatewayCustomVariables[' + index + ']');
        });
    });
    $('#Count, #rowcount').val(rows.length);
    $('#listcount').val(rows.length - 1);
    $('#notfound').toggle(rows.length == 0);
};
