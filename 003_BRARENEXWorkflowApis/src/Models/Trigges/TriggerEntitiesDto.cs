/*
 * Response wrapper that lists trigger entities with a record count and the status fields from
 * StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Trigges
{

    #region Response DTO's

    public class TriggerEntitiesDto : StatusDto
    {
        public IList<TriggerEntityDto> TriggerEntities { get; set; }
       

        #region Response properties (which only used at output)

        /// <summary>
        /// The count is set on its own, apart from the list's length.
        /// </summary>
        public int TotalRecords { get; set; }

        #endregion
    }


    #endregion
}
