/*
 * A plain holder for one tag's id, names, parent name and type item id.
 */
using System.Web;

namespace BRARENEX.Web.Models.EmailTemplates
{
    public class EmailTagsModel
    {
        public int EmailTagId { get; set; }
        public string DisplayName { get; set; }
        public string SystemName { get; set; }
        public string ParentName { get; set; }
        public int TypeItemId { get; set; }
    }
}
