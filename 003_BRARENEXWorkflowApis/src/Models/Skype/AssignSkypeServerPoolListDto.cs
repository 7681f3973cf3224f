/*
 * Carries a request to assign server pools to one required user, with a server role id and
 * StatusDto's status fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class AssignSkypeServerPoolListDto : StatusDto
    {
        private IList<AssignSkypeServerPoolDto> _pools;

        public IList<AssignSkypeServerPoolDto> Pools
        {
            // Never returns null, because the first read stores and returns a new empty list.
            get => _pools ?? (_pools = new List<AssignSkypeServerPoolDto>());
            set => _pools = value;
        }

        [Required]
        public int UserId { get; set; }
        [IgnoreDataMember]
        public int AddedBy { get; set; }

        /// <summary>
        /// The Skype for Business server role the pools are on.
        /// </summary>
        public int SkypeServerRoleId { get; set; }
    }
}
