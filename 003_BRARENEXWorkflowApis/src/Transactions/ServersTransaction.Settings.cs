using System.Collections.Generic;
using System.Linq;
using BRARENEX.Workflow.Apis.Models.Servers;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A server role's settings as a list of names and values.
    /// </summary>
    public partial class ServersTransaction
    {
        public IEnumerable<ServerSettingDto> GetServerSettingListEx(int serverRoleId, int userId)
        {
            var exchange = userId == 0 ? null : GetServerRoleDetails(serverRoleId)?.ExchangeRoleSettings;
            if (exchange == null)
            {
                return null;
            }
            return exchange.GetType().GetProperties()
                .Where(p => p.CanRead && !p.Name.Contains("Password") && (p.PropertyType == typeof(string) || p.PropertyType.IsValueType))
                .Select(p => new ServerSettingDto { Name = p.Name, Value = p.GetValue(exchange)?.ToString() })
                .ToList();
        }
    }
}
