/*
 * Holds one website name together with the identifier of its server.
 */
using System.Web;

namespace BRARENEX.Web.Models.ServerRoles
{
  public class ServerWebsiteModel
  {
    public int ServerId { get; set; }

    public string WebsiteName { get; set; }
  }
}
