/*
 * Collection of triggers with a total record count and the status fields inherited from StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Trigges
{

    #region Request DTO's

    public class TriggersDto : StatusDto
    {
        public IList<TriggerDto> Triggers { get; set; }
       

        #region Response properties (which only used at output)

        /// <summary>
        /// The count is set on its own and may differ from how many triggers the list holds.
        /// </summary>
        public int TotalRecords { get; set; }

        #endregion
    }


    #endregion
}
