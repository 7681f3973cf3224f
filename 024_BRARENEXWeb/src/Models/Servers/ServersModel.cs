/*
 * Carries a list of servers and a record total on top of the shared pagination fields.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.Servers
{
    public class ServersModel : Shared.PaginationModel
    {
        public IList<ServerModel> Servers { get; set; }
        public int TotalRecords { get; set; }
    }
}
