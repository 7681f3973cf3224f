/*
 * Adds a database id filter to the paging fields inherited from PaginationModel.
 */
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Databases
{
    public class DatabaseTaskSearchModel : PaginationModel
    {
        private int __databaseId;


        #region Properties
        public int DatabaseId
        {
            get
            {
                // Values below 1, such as 0 or -3, read back as 0, while the raw value stays
                // stored.
                return (__databaseId >= 1) ? __databaseId : 0;
            }
            set
            {
                __databaseId = value;
            }
        }
        #endregion
    }
}
