/*
 * Returns a list of categories together with a record total and the status fields it inherits.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Ticket
{
    public class CategoriesDto : StatusDto
    {
        #region Ctor

        public CategoriesDto()
        {
        }

        #endregion

        #region Properties

        public IList<CategoryDto> Categories { get; set; }

        /// <summary>
        /// Set independently of Categories, so it need not equal the list's count.
        /// </summary>
        public int TotalRecords { get; set; }

        #endregion
    }
}
