using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.User
{
    /// <summary>
    /// Roles given to a user, and by whom.
    /// </summary>
    public class AssignRole
    {
        public int UserId { get; set; }
        public List<int> RoleIds { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
    }
}
