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

        /// <summary>
        /// The user the pool is assigned to.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// The pool's FQDN (its PoolName).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string PoolFqdn { get { return PoolName; } set { PoolName = value; } }

        /// <summary>
        /// The registrar pool's id.
        /// </summary>
        public int SkypeServerPoolId { get; set; }

        /// <summary>
        /// The federated domain the pool is assigned for.
        /// </summary>
        public int SkypeFederatedDomainId { get; set; }
    }
}
