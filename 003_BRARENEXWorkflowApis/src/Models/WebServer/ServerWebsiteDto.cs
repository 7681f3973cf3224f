/*
 * Pairs a server id with a website name, and unlike the other WebServer models it does not extend
 * StatusDto.
 */
namespace BRARENEX.Workflow.Apis.Models.WebServer
{
    public class ServerWebsiteDto
    {
        public int ServerId { get; set; }
        public string WebsiteName { get; set; }
    }
}
