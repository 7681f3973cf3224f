using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.BandWidthUsage
{
    public class BandwidthUsageInputDto : StatusDto
    {
        public int BandWidthUsageId { get; set; }
        /// <summary>
        /// The quantity has no unit here, so read it together with ModuleName and ServerRoleId.
        /// </summary>
        public double UsageQuantity { get; set; }
        public DateTime UsageDate { get; set; }
        public DateTime LastUpdated { get; set; }
        public int UserId { get; set; }
        public string ModuleName { get; set; }
        /// <summary>
        /// RecordId identifies the item within ModuleName that the usage belongs to.
        /// </summary>
        public int RecordId { get; set; }        
        public int ServerRoleId { get; set; }

        /// <summary>
        /// One request's traffic: who made it (UserType, UserId, AddedBy), the route and its answer,
        /// the bytes up and down, and the outside provider's reference it concerned.
        /// </summary>
        public string UserType { get; set; }
        public string RequestMapping { get; set; }
        public string ResponseCode { get; set; }
        public double Upload { get; set; }
        public double Download { get; set; }
        public int AddedBy { get; set; }
        public string ExternalProviderRefID { get; set; }
        public string ExternalProviderRefIDType { get; set; }
    }
}
