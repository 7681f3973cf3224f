using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The panel's lists by name (the rows a list page shows, its settings) and the signed-in
    /// user's name.
    /// </summary>
    public partial class BaseController
    {
        /// <summary>
        /// The names of the panel's lists.
        /// </summary>
        protected static class CommunicationDbContext
        {
            public const string Organizations = "Organizations";
        }

        /// <summary>
        /// The signed-in user's name (from the request's session).
        /// </summary>
        protected string loggedInUserName()
        {
            return CurrentUser.UserName;
        }

        /// <summary>
        /// How many rows the list shows: the page size the request asks for, else the panel's.
        /// </summary>
        protected int GetPageDisplayCount(string listName)
        {
            int pageSize;
            return int.TryParse(Request?.QueryString["PageSize"], out pageSize) && pageSize > 0 ? pageSize : WebConstants.DefaultPageSize;
        }

        /// <summary>
        /// The list's settings the list view reads: its name and the rows it shows.
        /// </summary>
        protected Dictionary<string, object> GetListViewUIConfig(string listName)
        {
            return new Dictionary<string, object> { { "ListName", listName }, { "PageSize", GetPageDisplayCount(listName) } };
        }

        /// <summary>
        /// The mailbox servers of the Exchange role as combobox options (a "-" option first when
        /// withEmpty): the DD servers (isDD 1) or the archive servers (isDD 0), both the role's
        /// mailbox servers.
        /// </summary>
        protected List<AyncComboboxDataOptionModel> GetMailBoxServerDDList(int serverRoleId, bool withEmpty, int isDD)
        {
            var items = new ExchangeServerServiceClient().GetAllExchangeServers(s => s, serverRoleId)
                .Where(s => s.ServerTypeId == 1 && (isDD == 1 || s.IsMailboxServerOnly))
                .Select(s => new AyncComboboxDataOptionModel { ID = s.ID, Name = s.Name }).ToList();
            if (withEmpty) items.Insert(0, new AyncComboboxDataOptionModel { ID = 0, Name = "-" });
            return items;
        }
    }
}
