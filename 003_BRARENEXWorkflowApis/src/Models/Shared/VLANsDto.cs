/*
 * Holds a list of VLANs, which the constructor starts empty. TotalRecords is set on its own and is
 * not derived from VLANList.Count.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class VLANsDto:StatusDto
    {
        public VLANsDto()
        {
            this.VLANList = new List<VLANDto>();
        }

        public IList<VLANDto> VLANList { get; set; }
        public int TotalRecords { get; set; }
    }
}
