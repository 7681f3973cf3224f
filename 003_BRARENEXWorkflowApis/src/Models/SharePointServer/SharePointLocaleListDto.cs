/*
 * Pairs a list of locales with the fields inherited from StatusDto.
 */
namespace BRARENEX.Workflow.Apis.Models.SharePointServer
{
    using Shared;
    using System.Collections.Generic;

    public class SharePointLocaleListDto : StatusDto
    {
        public IList<SharePointLocaleDto> SharePointLocales { get; set; }
    }
}
