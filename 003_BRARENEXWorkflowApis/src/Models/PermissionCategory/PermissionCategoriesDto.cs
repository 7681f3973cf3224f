/*
 * Wraps a list of permission categories and a record total with the status fields inherited from
 * StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.PermissionCategory
{
    public class PermissionCategoriesDto : StatusDto
    {       
        public IList<PermissionCategoryDto> PermissionCategories { get; set; }

        public int TotalRecords { get; set; }
    }
}
