/*
 * Holds one page of DatabaseTaskModel items together with the total record count and a database
 * id.
 */
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Databases
{
    public class DatabaseTasksModel : PaginationModel
    {
        #region Properties

        public IList<DatabaseTaskModel> DatabaseTasks { get; set; }
        public int TotalRecords { get; set; }
        #endregion

        public int DatabaseId { get; set; }
    }
}
