using System.Collections.Generic;
using BRARENEX.Web.Models.Resource;

namespace BRARENEX.Web.Models.Plan
{
    /// <summary>
    /// A server the plan's resources are provisioned on, with the resources active on it.
    /// </summary>
    public class PlanServerModel
    {
        public int ServerId { get; set; }
        public string Script { get; set; }
        public List<ResourcesModel> ActiveResourceList { get; set; } = new List<ResourcesModel>();
    }

    /// <summary>
    /// A server role the plan provisions with, and the script run for it.
    /// </summary>
    public class PlanRoleModel
    {
        public string RoleName { get; set; }
        public string Script { get; set; }
    }

    /// <summary>
    /// An add-on sold with the plan.
    /// </summary>
    public class PlanAddOnModel
    {
        public int ResourceId { get; set; }
        public string AddOnName { get; set; }
        public int Quantity { get; set; }
    }

    /// <summary>
    /// What the composite resources offered on a plan are narrowed by.
    /// </summary>
    public class PlanParameterModel
    {
        public int ServerId { get; set; }
        public bool IsLinux { get; set; }
    }
}
