namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System;

    /// <summary>
    /// The use of one resource in a quota report: how much was used and when it was last used.
    /// </summary>
    public class CustomVisit
    {
        public string ResourceName { get; set; }
        public int NoOfVisits { get; set; }
        public DateTime LastUsedDate { get; set; }
    }
}
