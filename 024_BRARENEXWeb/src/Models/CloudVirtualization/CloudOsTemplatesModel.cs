/*
 * Pairs a list of CloudOsTemplateModel items with a TotalRecords count, on top of
 * PaginationModel's paging fields.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class CloudOsTemplatesModel : PaginationModel
    {
        /// <summary>
        /// The empty constructor leaves this null until a caller assigns it.
        /// </summary>
        public IList<CloudOsTemplateModel> CloudOsTemplates { get; set; }
        public int TotalRecords { get; set; }

        public CloudOsTemplatesModel()
        {

           
        }
    }
}
