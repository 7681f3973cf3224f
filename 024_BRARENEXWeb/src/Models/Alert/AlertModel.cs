namespace BRARENEX.Web.Models.Alert
{
    /// <summary>
    /// The alert the next page shows after an action (kept in TempData).
    /// </summary>
    public class AlertModel
    {
        public bool IsSuccess { get; set; }

        /// <summary>
        /// False when the action was not allowed at all.
        /// </summary>
        public bool Status { get; set; }

        public string AlertMessage { get; set; }
    }
}
