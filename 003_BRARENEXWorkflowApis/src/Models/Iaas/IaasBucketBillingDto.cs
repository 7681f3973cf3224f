/*
 * Holds one bucket billing line item with price, usage type, user, owner and parser instance. The
 * billing period appears twice: as strings in BillingStartDate and BillingEndDate, and as DateTime
 * values in StartDate and EndDate.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using NLog;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    public class IaasBucketBillingDto : StatusDto
    {
        public string BillingStartDate { get; set; }
        public string BillingEndDate { get; set; }
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        public decimal ItemPrice { get; set; }
        public string UsageType { get; set; }
        public string UserName { get; set; }
        public string OwnerName { get; set; }
        public string ParserInstanceUuid { get; set; }
        public int NumOfRows { get; set; }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps Flag out of data-contract serialization.
        /// </summary>
        [IgnoreDataMember]
        public string Flag { get; set; }
    }
}
