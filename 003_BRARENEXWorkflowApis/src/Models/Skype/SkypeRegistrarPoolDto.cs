using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Names one registrar pool by its name alone.
    /// </summary>
    public class SkypeRegistrarPoolDto
    {
        public string PoolName { get; set; }

        /// <summary>
        /// The pool's id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The pool's FQDN (its PoolName).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string PoolFQDN { get { return PoolName; } set { PoolName = value; } }

        /// <summary>
        /// The pool's id under the name the users' routes use.
        /// </summary>
        public int PoolID { get { return Id; } set { Id = value; } }

        /// <summary>
        /// Whether users are enabled on this pool when none is named.
        /// </summary>
        public bool IsDefaultPool { get; set; }
    }
}
