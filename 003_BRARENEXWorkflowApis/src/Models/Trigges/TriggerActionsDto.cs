/*
 * Wraps a list of TriggerActionDto items with a record count and inherited status fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Trigges
{
    public class TriggerActionsDto : StatusDto
    {
        public IList<TriggerActionDto> TriggerActions { get; set; }
        public int TotalRecords { get; set; }
    }
}
