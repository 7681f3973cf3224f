using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class HostPanelAccessDeleteDto
    {
        /// <summary>
        /// Addresses to remove; ClearAll asks to remove every entry instead.
        /// </summary>
        public List<string> IpAddresses { get; set; }
        public bool ClearAll { get; set; }

        /// <summary>
        /// The user who removes them, set on the server.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public int ModifiedBy { get; set; }
    }
}
