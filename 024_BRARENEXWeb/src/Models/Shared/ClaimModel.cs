using System.Collections.Generic;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// What the signed-in user may act on: the system they come from (none for the panel's own users) and the
    /// organizations they may act for.
    /// </summary>
    public class ClaimModel
    {
        public string SystemName { get; set; }

        public IList<ClaimOrganizationModel> Organizations { get; set; }
    }

    public class ClaimOrganizationModel
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
