/*
 * Carries a list of websites and a total record count, along with the status fields inherited from
 * StatusDto.
 */
namespace BRARENEX.Workflow.Apis.Models.Website
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.Collections.Generic;

    public class WebsitesDto : StatusDto
    {
        public IList<WebsiteDto> Websites { get; set; }
        public int TotalRecords { get; set; }
    }
}
