/*
 * Transfer shape for a virtual switch, carrying its identifier and name as strings.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.VirtualizationServer
{
    public class VirtualSwitchDto 
    {
        public string SwitchId { get; set; }

        public string Name { get; set; }

    }
}
