/*
 * Pairs a distribution list, given by id and name, with a user's email address, which
 * DataAnnotations validation requires to be non-empty.
 */
namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    public class IsUserListMemberDto : StatusDto
    {
        public int DistributionListId { get; set; }

        public string DistributionListName { get; set; }

        [Required]
        public string UserEmailAddress { get; set; }

        /// <summary>
        /// The record of the user asked about.
        /// </summary>
        public int ResourceId { get; set; }

        /// <summary>
        /// Data-contract serializers skip this, so a payload never reads or writes it.
        /// </summary>
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
    }
}
