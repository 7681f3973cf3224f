/*
 * Request to change a client's access right on a public folder from an old right to a new one, for
 * one client or for all users.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;


namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class UpdatePFClientPermission : StatusDto
    {
        public int PublicFolderId { get; set; }
        [Required]
        public string NewAccessRight { get; set; }
        [Required]
        public string OldAccessRight { get; set; }
        /// <summary>
        /// Required only when DoForAllUsers is false.
        /// </summary>
        [RequiredIf("DoForAllUsers", Operator.EqualTo, false, "10000000")]
        public string ClientEmailAddress { get; set; }
        public bool DoForAllUsers { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
