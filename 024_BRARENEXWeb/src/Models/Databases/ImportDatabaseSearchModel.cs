/*
 * Search filter for database imports, by user, database name, provider, server role and instance
 * name, on top of the paging fields from PaginationModel.
 */
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Databases
{
    public class ImportDatabaseSearchModel : PaginationModel
    {

        #region Properties
        public int UserId { get; set; }
        public string DatabaseName { get; set; }
        public string Provider { get; set; }
        public int ServerRoleId { get; set; }
        public string InstanceName { get; set; }
        #endregion
    }
}
