/*
 * Holds search filters for bucket billing items, on top of the paging fields from PaginationDto;
 * every filter is a string, including the dates.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using NLog;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    public class IaasBucketBillingSearchDto : PaginationDto
    {
        public string BillingStartDate { get; set; }
        public string BillingEndDate { get; set; }
        public string ItemName { get; set; }
        public string UserName { get; set; }
        public string OwnerName { get; set; }
        public string ParserInstanceUuid { get; set; }
        /// <summary>
        /// Flag has no IgnoreDataMember here, so it is not excluded from serialization as it is on
        /// the item DTO.
        /// </summary>
        public string Flag { get; set; }
    }
}
