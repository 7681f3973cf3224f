/*
 * Holds one repository's name, address and login, each checked by data annotations.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Repositories
{
    public class RepositoryDto : StatusDto
    {
        public int RepositoryId { get; set; }
        [Required]
        public string RepositoryName { get; set; }
        [Required]
        public string IpAddress { get; set; }
        [Required]
        public string UserName { get; set; }
        /// <summary>
        /// The password also carries the Encrypt attribute, as the server credential models do.
        /// </summary>
        [Required]
        [Attributes.Encrypt]
        public string UserPassword { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps this value out of data-contract serialization.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
