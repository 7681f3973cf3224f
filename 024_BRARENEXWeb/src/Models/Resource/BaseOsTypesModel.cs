/*
 * Carries a list of base OS types for a paged view, together with a separate record count.
 */
using BRARENEX.Web.Models.Providers;
using BRARENEX.Web.Models.Shared;
using NLog;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Resource
{
    public class BaseOsTypesModel : PaginationModel
    {
        public IList<BaseOsTypeModel> BaseOsTypes { get; set; }
        public int TotalRecords { get; set; }
    }
}
