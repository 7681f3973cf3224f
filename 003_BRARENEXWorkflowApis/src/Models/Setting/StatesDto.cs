/*
 * Wraps a list of StateDto records in a StatusDto-derived response.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Setting
{
    public class StatesDto : StatusDto
    {
        public IList<StateDto> States { get; set; }
    }
}
