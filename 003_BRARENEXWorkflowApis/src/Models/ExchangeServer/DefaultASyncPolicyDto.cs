/*
 * Names a default ActiveSync policy; Name is required, while ServerRoleId is left out of
 * serialized data.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class DefaultASyncPolicyDto
    {
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        [Required]
        public string Name { get; set; }
    }
}
