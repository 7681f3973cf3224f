using System.Collections.Generic;

namespace BRARENEX.Web.Models.SharePoint
{
    /// <summary>
    /// What a SharePoint farm's organizations were given, organization by organization.
    /// </summary>
    public class FarmStatsModel
    {
        public IList<FarmResourceUtilizationModel> FarmResourceUtilizations { get; set; }
    }

    public class FarmResourceUtilizationModel
    {
        public FarmOrganizationModel Organization { get; set; }
        public IList<FarmResourceModel> Resources { get; set; }
    }

    public class FarmOrganizationModel
    {
        public int OrganizationId { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// One resource of an organization: its name (ResourceUsageConstants), unit and the quantity assigned.
    /// </summary>
    public class FarmResourceModel
    {
        public string ResourceName { get; set; }
        public string ResourceUnit { get; set; }
        public int Assigned { get; set; }
    }
}
