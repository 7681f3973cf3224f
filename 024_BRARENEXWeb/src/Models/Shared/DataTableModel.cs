using System.Collections.Generic;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// A page of a list as rows of shown cells (the last cell holds the row's action buttons), with the request's
    /// echo and the counts of the rows found.
    /// </summary>
    public class DataTableModel
    {
        public int sEcho { get; set; }
        public int iTotalRecords { get; set; }
        public int iTotalDisplayRecords { get; set; }
        public List<List<string>> aaData { get; set; }
    }
}
