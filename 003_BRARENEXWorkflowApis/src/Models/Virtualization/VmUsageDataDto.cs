/*
 * Models virtual machine usage records with their cost and charging state. A search request adds
 * Flag to the paging members it inherits from PaginationDto. A response holds a list of records
 * and a total count.
 */
using System;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VmUsageDataDto : StatusDto
    {    
        #region public props

        public int VmUsageDataId { get; set; }
        public int VirtualMachineId { get; set; }
        public int UserId { get; set; }
        public decimal Cost { get; set; }    
        /// <summary>
        /// These times are non-nullable, so a time missing from the input becomes
        /// DateTime.MinValue.
        /// </summary>
        public DateTime StartTime { get; set; }    
        public DateTime EndTime { get; set; }    
        public int NumberOfRows { get; set; }    
        public DateTime ChargingDateTime { get; set; }    
        public bool IsCharged { get; set; }
        
        /// <summary>
        /// Unlike ApiUserId, this member lacks IgnoreDataMember, so it is serialized.
        /// </summary>
        public string Flag { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        #endregion
}

    public class VmUsageDataDtoSearchDto : PaginationDto
    {    
        #region public props

        public string Flag { get; set; }

        #endregion
}

    public class VmsUsageDataDtoDto : StatusDto
    {    
        #region public props

        public System.Collections.Generic.IList<VmUsageDataDto> VmsUsageData { get; set; }    
        /// <summary>
        /// This count is set separately from the list, so it need not equal VmsUsageData.Count.
        /// </summary>
        public int TotalRecords { get; set; }

        #endregion
}
}
