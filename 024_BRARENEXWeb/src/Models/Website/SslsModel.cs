/*
 * Holds SslModel items plus a TotalRecords count that is set independently of the list.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Website
{
    public class SslsModel : TemplateModel
    {
        public SslsModel() { }

        public IList<SslModel> Ssls { get; set; }
        public int TotalRecords{ get; set; }
    }
}
