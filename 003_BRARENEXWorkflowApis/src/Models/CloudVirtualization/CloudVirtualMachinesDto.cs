/*
 * Wraps a list of virtual machines together with the inherited status fields and a TotalRecords
 * count.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    public class CloudVirtualMachinesDto : StatusDto
    {
        /// <summary>
        /// Starts the list empty so that a result with no machines carries an empty list rather
        /// than null.
        /// </summary>
        public CloudVirtualMachinesDto()
        {
            VirtualMachines = new List<CloudVirtualMachineDto>();
        }

        public IList<CloudVirtualMachineDto> VirtualMachines
        {
            get;
            set;
        }

        public int TotalRecords
        {
            get;
            set;
        }
    }
}
