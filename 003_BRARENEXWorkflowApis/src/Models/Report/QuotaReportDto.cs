namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System.Collections.Generic;
    using BRARENEX.Workflow.Apis.Models.Resource;
    using BRARENEX.Workflow.Apis.Models.Shared;

    /// <summary>
    /// Quota report rows, with the full resource set alongside them.
    /// </summary>
    public class QuotaReportDto : StatusDto
    {
        /// <summary>
        /// The use of each resource over the period (most recently used first) and the number of
        /// report rows it was read from; Headers and Values give the allocation of each resource
        /// (one value for each row).
        /// </summary>
        public List<CustomVisit> CustomVisitsDict { get; set; }
        public int RecodsCount { get; set; }
        public List<string> Headers { get; set; }
        public List<List<int>> Values { get; set; }

        public List<QuotaResourceDto> ReportResources { get; set; }
        public ResourcesDto AllResources { get; set; }

        /// <summary>
        /// One organization's quota row of a day (the SPLA report): the day, the organization, the server
        /// its organization is placed on and that server's environment type.
        /// </summary>
        public System.DateTime Date { get; set; }
        public int OrganizationId { get; set; }
        public BRARENEX.Workflow.Apis.Models.Organization.OrganizationInfoDto Organization { get; set; }
        public int ServerId { get; set; }
        public int EnvironmentTypeId { get; set; }
    }
}
