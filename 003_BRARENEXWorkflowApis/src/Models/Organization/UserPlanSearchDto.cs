using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    /// <summary>
    /// A page of a plan's user licences, of a partner on a server role.
    /// </summary>
    public class UserPlanSearchDto
    {
        public int PageId { get; set; }

        public int PageSize { get; set; }

        public int ServerRoleId { get; set; }

        public int? PartnerId { get; set; }

        public int PlanId { get; set; }
    }

    /// <summary>
    /// The user licences of a plan: the resources it gives, with their quantities.
    /// </summary>
    public class CloudUsersDto
    {
        public List<UserLicenseDto> userLicenses { get; set; } = new List<UserLicenseDto>();
    }

    public class UserLicenseDto
    {
        public int ResourceId { get; set; }

        public string SystemName { get; set; }

        public string DisplayName { get; set; }

        public int Quantity { get; set; }
    }
}
