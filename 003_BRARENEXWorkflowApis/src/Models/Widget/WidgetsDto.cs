/*
 * Carries a list of widgets and a total record count, along with the status fields inherited from
 * StatusDto.
 */
namespace BRARENEX.Workflow.Apis.Models.Widget
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.Collections.Generic;

    public class WidgetsDto : StatusDto
    {
        public IList<WidgetDto> Widgets { get; set; }
        public int TotalRecords { get; set; }
    }
}
