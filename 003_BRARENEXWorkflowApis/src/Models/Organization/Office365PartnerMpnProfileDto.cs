/*
 * Pairs a partner's MPN ID and name with a server role ID, alongside the status fields from
 * StatusDto.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class Office365PartnerMpnProfileDto : StatusDto
    {
        public int ServerRoleId { get; set; }

        public string MpnId { get; set; }
        public string PartnerName { get; set; }
    }

}
