/*
 * Holds the inputs of a license check: a server GUID string, a resource count, a role capacity,
 * and role and resource names.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.License
{
    public class CheckLicenseDto
    {
        public string ServerGuid { get; set; }
        public int ResourceCount { get; set; }
        public int RoleCapacity { get; set; }
        public string RoleName { get; set; }
        public string ResourceName { get; set; }
    }
}
