/*
 * Carries the fields used to filter an organization search (owner, system name, mail server type,
 * ids, role and server name) on top of the paging fields it inherits from PaginationDto.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    #region Imports
    #endregion

    /// <summary>
    ///     OrganizationSearchDto
    /// </summary>
    public class OrganizationSearchDto : PaginationDto
    {
        public int OwnerId { get; set; }

        public string SystemName { get; set; }

        public string OwnerName { get; set; }

        public string MailServerType { get; set; }

        public int OrganizationId { get; set; }

        public int ServerRoleId { get; set; }

        public string Flag { get; set; }

        /// <summary>
        /// Data-contract serializers skip this property when reading or writing the object.
        /// </summary>
        [IgnoreDataMember]
        public string RoleName { get; set; }

        public string ServerName { get; set; }
    }
}
