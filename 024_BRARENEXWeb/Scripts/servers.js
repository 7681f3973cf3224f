// The servers pages (Servers/Index and its grid, ListServers): adding a server of each kind and the grid's search.
// On ServerManager's prototype (managers.js), so that the Servers that Main.js makes keeps them.
var Servers = $.extend(ServerManager.prototype, {
    // the kinds of the Index's "add server" boxes: 0 Windows, 1 Linux, 2 enterprise (remote roles), 3 cloud
    Kinds: [
        { platform: 'windows', rolesType: 'ServerRoles', onPremises: true },
        { platform: 'linux', rolesType: 'ServerRoles', onPremises: true },
        { platform: 'windows', rolesType: 'RemoteRoles', onPremises: true },
        { platform: 'windows', rolesType: 'CloudRoles', onPremises: false }
    ],

    AddServer: function (kind) {
        var k = Servers.Kinds[kind] || Servers.Kinds[0];
        location.href = '/Servers/AddServer?platform=' + k.platform + '&rolesType=' + k.rolesType + '&onPremises=' + k.onPremises;
    },

    // the grid is shown again for the name typed in the search box and the role chosen; deleting asks first
    BindServersGrid: function (container) {
        var reload = function () {
            var name = $('#SystemName').val() || '';
            var role = $('#ServerRole').val() || '';
            container.load('/Servers/ListServers?ConfiguredOnly=false&SystemName=' + encodeURIComponent(name) + '&ServerRole=' + encodeURIComponent(role));
        };
        $('#SystemName').off('keyup.servers').on('keyup.servers', function (e) { if (e.keyCode === 13) reload(); });
        $('#ServerRole').off('change.servers').on('change.servers', reload);
        container.off('click.servers').on('click.servers', '.delete-server', function () { return confirm($(this).text() + '?'); });
    }
});

// The role settings dialogs (ServerRoles' WebServerRoleSettings and VirtualizationServerRoleSettings).

// A "superior" check box shows the block of class "dependent-on-" + its data-dependents (or its id) while it is
// ticked; called with the check box as this (each and change).
Servers.ShowHideFields = function () {
    var box = $(this);
    box.closest('form').find('.dependent-on-' + (box.data('dependents') || box.attr('id'))).toggle(box.is(':checked'));
};

// A Linux web server's PHP: only the block of the handler chosen (divdso, divsuphp, divfastcgi) is shown and posted.
Servers.HideShowLinuxPhp = function () {
    var handler = ($('form#WebServer #PHPHandler').val() || '').toLowerCase();
    $.each(['dso', 'suphp', 'fastcgi'], function (i, name) {
        var block = $('form#WebServer #div' + name);
        block.toggle(name == handler);
        block.find(':input').prop('disabled', name != handler);
    });
};

// The server's addresses as check boxes (WebServer/GetServerGarvarenCheckboxList) for the IP-less domains.
Servers.PopulateCheckboxList = function (url) {
    $('form#WebServer #divServerGarvarenCheckboxList').load(url);
};

// The FTP sites of the server's FTP type, offered for the IP-less FTP site.
Servers.GetFtpServerSites = function () {
    var combo = $('form#WebServer #IpLessFtpSite');
    $.getJSON(Common.MakeUrl('FtpServer/GetFtpServerWebsites'), { ftpServerType: $('form#WebServer #SelectedFtpServerType').val(), serverId: $('form#WebServer #serverId').val() }, function (sites) {
        combo.empty();
        $.each(sites || [], function (i, site) {
            combo.append($('<option></option>').val(site.Value).text(site.DisplayName));
        });
    });
};

// Before the web settings are posted: the PHP table's rows (Windows, or Linux's, whose last column is suEXEC), in their
// order (the template row left out), become the form's PhpVersions fields, in place of the add/edit panel's. Lets the
// form submit.
Servers.BindPhpRecords = function () {
    var form = $('form#WebServer');
    form.find('input.php-record').remove();
    form.find('.divAddPhpRecord :input').prop('disabled', true);
    form.find('.divPhpRecords tr, .divLinPhpRecords tr').not('#phpVersionTemplate').each(function (i) {
        var row = $(this), on = row.find('td.handlerfastcgi').text().trim() == 'Yes', linux = row.closest('.divLinPhpRecords').length > 0;
        var fields = { Version: row.find('td.version').text(), InstallPath: row.find('td.installpath').text(), IniPath: row.find('td.inipath').text(), FastCgiEnabled: on && !linux, SuExec: on && linux };
        $.each(fields, function (name, value) {
            form.append($('<input type="hidden" class="php-record" />').attr('name', 'PhpVersions[' + i + '].' + name).val($.trim(value)));
        });
    });
    return true;
};

// The virtualization settings show the fields of the server type chosen (blocks of class hyperv or vmware).
Servers.ToggleValuesUponVirtualizationServerType = function () {
    var type = $('form#VirtualizationServer #SelectedVirtualizationServerType').val();
    $('form#VirtualizationServer .allPossibleInstances').hide().filter('.' + type).show();
};

// Before the virtualization settings are posted: the fields of the other server type are left out.
Servers.RemoveVirtualizationExtraValues = function () {
    var type = $('form#VirtualizationServer #SelectedVirtualizationServerType').val();
    $('form#VirtualizationServer .allPossibleInstances').not('.' + type).find(':input').prop('disabled', true);
};

// The web settings' PHP tables: the add link (AddPhpVersionsLink) opens the add panel that the form's script hid.
$(document).on('click', 'form#WebServer #AddPhpVersionsLink', function () {
    $(this).closest('form').find('tr.editing').removeClass('editing');
    $(this).closest('form').find('.divAddPhpRecord').show();
});

// The add panel's values (the mandatory ones given) become a new row at the table's end: a copy of the table's hidden
// phpVersionTemplate row with its __ placeholders replaced; the panel is emptied and hidden again.
Servers.AddPhpRow = function (panel, table, values) {
    var missing = panel.find('input.mandatory').filter(function () { return !$.trim($(this).val()); }).first();
    if (missing.length) {
        missing.focus();
        return;
    }
    var row = table.find('#phpVersionTemplate').clone().removeAttr('id').removeClass('hidden');
    row.children('td').each(function () {
        var cell = $(this);
        $.each(values, function (placeholder, value) {
            cell.contents().filter(function () { return this.nodeType == 3; }).each(function () {
                this.nodeValue = this.nodeValue.replace(placeholder, value);
            });
        });
    });
    // a row being edited (its Edit link) is replaced where it stands
    var editing = table.children('tr.editing');
    if (editing.length) editing.replaceWith(row); else table.append(row);
    panel.find('input[type=text]').val('');
    panel.find('input[type=checkbox]').prop('checked', false);
    panel.hide();
};

// Windows: a PHP version (its version, PHP filter path and whether FastCGI is on) added to the PHP table.
Servers.AddPhpVersions = function () {
    var panel = $('form#WebServer .divAddPhpRecord');
    Servers.AddPhpRow(panel, $('form#WebServer .divPhpRecords'), {
        __VERSION: $.trim(panel.find('#version').val()),
        __INSTALLED_PATH: $.trim(panel.find('#PhpInstallPath').val()),
        __HANDLER_CGI: panel.find('#fastcgienabled').is(':checked') ? 'Yes' : 'No'
    });
};

// Linux (FastCGI handler): a PHP version (its version, php.ini path, CGI path and whether suEXEC is on, read from the
// box named fastcgienabled) added to the Linux PHP table.
Servers.AddLinuxPhpVersions = function () {
    var panel = $('form#WebServer #divfastcgi .divAddPhpRecord');
    Servers.AddPhpRow(panel, $('form#WebServer .divLinPhpRecords'), {
        __VERSION: $.trim(panel.find('#version').val()),
        __INI_PATH: $.trim(panel.find('#PhpIniPath').val()),
        __INSTALLED_PATH: $.trim(panel.find('#PhpInstallPath').val()),
        __HANDLER_CGI: panel.find('#fastcgienabled').is(':checked') ? 'Yes' : 'No'
    });
};

// The PHP tables' rows (their links and buttons found by class): Edit puts the row's values in the add panel, whose Add
// then replaces the row; Delete takes the row out; the move buttons swap it with the row above or below.
$(document).on('click', 'form#WebServer a.editLink', function () {
    var row = $(this).closest('tr'), panel = row.closest('form').find('.divAddPhpRecord');
    row.addClass('editing').siblings('tr.editing').removeClass('editing');
    panel.find('#version').val($.trim(row.find('td.version').text()));
    panel.find('#PhpIniPath').val($.trim(row.find('td.inipath').text()));
    panel.find('#PhpInstallPath').val($.trim(row.find('td.installpath').text()));
    panel.find('#fastcgienabled').prop('checked', $.trim(row.find('td.handlerfastcgi').text()) == 'Yes');
    panel.show();
    return false;
});
$(document).on('click', 'form#WebServer a.deleteLink', function () { $(this).closest('tr').remove(); return false; });
$(document).on('click', 'form#WebServer button.move', function () {
    var row = $(this).closest('tr');
    if ($(this).hasClass('up')) row.prevAll('tr').not('#phpVersionTemplate').first().before(row);
    else row.nextAll('tr').not('#phpVersionTemplate').first().after(row);
});

// The database role's instance forms (SqlServerInstance, MySqlInstance): their Save button posts the form's values to
// AddDatabaseServerInstance under the names it takes (the password box of each form as adminPassword, MySQL's install
// path as databasePath), with the server and role of the list above them (#DatabaseInstances).
$(document).on('click', '#AddSQLServerInstance, #AddMySQLServerInstance', function () {
    var form = $(this).closest('form'), sql = this.id == 'AddSQLServerInstance', list = $('#DatabaseInstances');
    if (!form.valid()) return;
    var value = function (name) { return form.find('[name="' + name + '"]').val(); };
    Layout.Loading(true);
    $.post(form.attr('action'), {
        roleId: list.data('role-id'), serverId: list.data('server-id'), sqlServer: sql, serverName: value('ServerName'),
        databasePath: value(sql ? 'DatabasePath' : 'InstallPath'), ipAddress: value('IpAddress'), port: value('Port'),
        adminName: value('AdminName'), adminPassword: value(sql ? 'SqlAdminPassword' : 'MySqlAdminPassword')
    }, Servers.DatabaseInstanceAnswer).always(function () { Layout.Loading(false); });
});

// The answer of adding or removing an instance: "Success,<server role>,<role>[,NotOnServer]" or a code. Shown as the
// message of its code (ServerRoles/RenderResultMessage); a success shows the role's settings again, with the list.
Servers.DatabaseInstanceAnswer = function (answer) {
    var code = String(answer).split(',')[0], done = code == 'Success';
    var show = function () {
        $.getScript(Common.MakeUrl('ServerRoles/RenderResultMessage') + '?' + $.param({ success: done, errorCode: code, closeDialogue: false, hideMsg: !done }));
    };
    if (done) $('#ModelDialogBody').load($('#DatabaseInstances').data('url'), show); else show();
};
