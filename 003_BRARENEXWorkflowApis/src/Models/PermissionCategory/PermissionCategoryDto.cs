/*
 * Describes one permission category tied to a user role, an owner and a parent, with its
 * permission entries and the status fields inherited from StatusDto.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.PermissionCategory
{
    public class PermissionCategoryDto : StatusDto
    {
        public int CategoryId { get; set; }

        public int UserRoleId { get; set; }

        public int OwnerId { get; set; }

        public int ParentId { get; set; }

        public string CategoryName { get; set; }

        public string SystemName { get; set; }

        public bool IsModified { get; set; }

        public IList<PermissionCategoryPermissionDto> CategoryPermissions { get; set; }

        /// <summary>
        /// Serializers that honour IgnoreDataMember leave ApiUserId out of the payload they read
        /// and write.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
