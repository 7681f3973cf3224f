// The servers pages (Servers/Index and its grid, ListServers): adding a server of each kind and the grid's search.
var Servers = {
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
        container.off('click.servers').on('click.servers', 'a.delete-server', function () { return confirm($(this).text() + '?'); });
    }
};
