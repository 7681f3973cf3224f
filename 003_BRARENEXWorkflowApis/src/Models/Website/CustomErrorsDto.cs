/*
 * Wraps a list of CustomErrorDto items in one StatusDto-derived object, so status travels with
 * them.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class CustomErrorsDto : StatusDto
    {
        public CustomErrorsDto()
        {
        }
        public IList<CustomErrorDto> CustomErrors { get; set; }
    }
}
