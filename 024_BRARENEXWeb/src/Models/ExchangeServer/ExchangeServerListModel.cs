/*
 * Pairs a list of server models with inherited StatusModel members; the list is null until
 * assigned.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ExchangeServer
{
    public class ExchangeServerListModel : StatusModel
    {
        public IList<ExchangeServerModel> ExchangeServers { get; set; }
    }
}
