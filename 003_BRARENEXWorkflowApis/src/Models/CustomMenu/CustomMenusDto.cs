/*
 * Custom menu listing: the menu items and a record total, plus the status inherited from
 * StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.CustomMenu
{
    public class CustomMenusDto : StatusDto
    {
        public IList<CustomMenuDto> CustomMenuItems { get; set; }
        public int TotalRecords { get; set; }
    }
}
