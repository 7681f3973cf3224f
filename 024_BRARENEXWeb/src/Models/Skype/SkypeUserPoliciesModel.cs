/*
 * Pairs one user, named through a required field, with a server role and a list of policies, each
 * flagged as assigned or not.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeUserPoliciesModel : TemplateModel
    {
        public int UserId { get; set; }
        /// <summary>
        /// Gets or sets userName.
        /// </summary>
        [LocalizedRequired("assign-skypepolicy", "JS2")]
        public string UserName { get; set; }
        public int ServerRoleId { get; set; }
        /// <summary>
        /// Null until set, since there is no initializer.
        /// </summary>
        public IList<AssignPolicies> AssignedPolicies { get; set; }
    }
    /// <summary>
    /// One policy row: its names, its type and whether it is assigned.
    /// </summary>
    public class AssignPolicies
    {
        public string Discription { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string PolicyType { get; set; }
        public bool IsPolicyAssigned { get; set; }
    }
}
