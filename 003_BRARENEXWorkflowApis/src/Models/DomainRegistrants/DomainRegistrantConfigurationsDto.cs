/*
 * Wraps a list of domain registrant configuration items with the status fields it inherits from
 * StatusDto and a record count.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistrants
{

    #region Request DTO's

    public class DomainRegistrantConfigurationsDto : StatusDto
    {
        public IList<DomainRegistrantConfigurationDto> DomainRegistrantConfiguration { get; set; }
       

        #region Response properties (which only used at output)

        /// <summary>
        /// The count is set on its own, and nothing here ties it to the length of
        /// DomainRegistrantConfiguration.
        /// </summary>
        public int TotalRecords { get; set; }

        #endregion
    }


    #endregion
}
