/*
 * Pairs a server id with a website name, with no base class or validation.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;
namespace BRARENEX.Web.Models.Website
{
    public class ServerWebsiteModel
    {
        public int ServerId { get; set; }
        public string WebsiteName { get; set; }
    }
}
