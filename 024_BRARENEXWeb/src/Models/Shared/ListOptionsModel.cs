using System.Collections;
using BRARENEX.Web.Common.DisplayObjects;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// A list's rows with its columns, the action that searches it, the row property that is its id and the
    /// action a row's delete calls (::ID:: standing for the row's id).
    /// </summary>
    public class ListOptionsModel
    {
        public string SearchActionName { get; set; }
        public string ModelPropertyForId { get; set; }
        public IEnumerable Rows { get; set; }
        public string DeleteAction { get; set; }
        public ListViewConfiguration ListConfig { get; set; }
    }
}
