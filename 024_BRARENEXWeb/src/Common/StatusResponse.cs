using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// The back end's answer to a change made from a page, and the page to go on to (StatusPartialView).
    /// </summary>
    public class StatusResponse
    {
        public StatusModel Status { get; set; }

        public string Url { get; set; }
    }
}
