/*
 * Holds a list of OS template models and a record count, alongside whatever PaginationModel
 * contributes.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Virtualization
{
    public class VmOsTemplatesModel : PaginationModel
    {
        public IList<VmOsTemplateModel> OsTemplates { get; set; }
        public int TotalRecords { get; set; }
    }
}
