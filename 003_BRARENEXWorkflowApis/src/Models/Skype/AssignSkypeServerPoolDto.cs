using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Each entry pairs a pool name with the server role it applies to.
    /// </summary>
    public class AssignSkypeServerPoolDto
    {
        [Required]
        public string PoolName { get; set; }
        [Required]
        public int ServerRoleId { get; set; }
    }
}
