using System.Collections.Generic;
using BRARENEX.Web.Models.Common;

namespace BRARENEX.Web.Models
{
    /// <summary>
    /// A JSON answer to the browser: the items asked for and the outcome.
    /// </summary>
    public class SiteResponse<T>
    {
        public IEnumerable<T> Items { get; set; }

        public ResponseStatus Status { get; set; }
    }
}
