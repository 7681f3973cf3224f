namespace BRARENEX.Web.Common.ServiceClients
{
    using System.Collections.Generic;

    /// <summary>
    /// A page of a list as the panel's grids show it: the page's number, how many pages and rows
    /// there are, and the page's rows.
    /// </summary>
    public class JqGridResponse
    {
        public int page { get; set; }
        public int total { get; set; }
        public int records { get; set; }
        public List<object> rows { get; set; } = new List<object>();

        /// <summary>
        /// The page of the rows' count asked for (all of them when no page size is given).
        /// </summary>
        public static JqGridResponse Page<T>(IEnumerable<T> rows, int records, int currentPage, int pageSize)
        {
            var response = new JqGridResponse { records = records, page = currentPage > 0 ? currentPage : 1 };
            response.total = pageSize > 0 ? (records + pageSize - 1) / pageSize : 1;
            foreach (var row in rows)
            {
                response.rows.Add(row);
            }
            return response;
        }
    }
}
