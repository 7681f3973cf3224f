/*
 * Search filters for servers, one string per field, plus a user id and paging fields from the
 * inherited base.
 */
namespace BRARENEX.Workflow.Apis.Models.Servers
{
    public class ServersSearchDto : Shared.PaginationDto
    {
        public int UserId { get; set; }

        public string SystemName { get; set; }
        public string ServerIp { get; set; }
        public string Platform { get; set; }
        public string ServerRole { get; set; }
        public string ProviderName { get; set; }
        public string BindingName { get; set; }
        public string ServerType { get; set; }
        /// <summary>
        /// Starts as true, so a request that omits it keeps that value.
        /// </summary>
        public bool ConfiguredOnly { get; set; } = true;
    }
}
