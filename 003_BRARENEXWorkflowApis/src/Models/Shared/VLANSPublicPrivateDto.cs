/*
 * Groups a user's VLAN ids into public and private lists. The constructor creates both lists
 * empty, so a new instance has no null lists.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class VLANSPublicPrivateDto
    {
        public VLANSPublicPrivateDto()
        {
            this.PublicVLANList = new List<int>();
            this.PrivateVLANList = new List<int>();
        }
        public int UserId { get; set; }
        public IList<int> PublicVLANList { get; set; }
        public IList<int> PrivateVLANList { get; set; }
    }
}
