/*
 * Wraps a list of virtual switches together with the StatusDto fields; the list stays null until
 * assigned.
 */
namespace BRARENEX.Workflow.Apis.Models.VirtualizationServer
{
    using System.Collections.Generic;
    using BRARENEX.Workflow.Apis.Models.Shared;

    /// <summary>
    /// VirtualSwitchListDto
    /// </summary>
    public class VirtualSwitchListDto : StatusDto
    {
        public IList<VirtualSwitchDto> VirtualSwitches { get; set; }
    }
}
