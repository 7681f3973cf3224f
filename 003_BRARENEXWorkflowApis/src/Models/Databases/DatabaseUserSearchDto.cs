/*
 * Holds paged search filters for listing database users. DatabaseId, StatusCodeId and IsDeleted
 * are kept out of the data-contract payload, while the other filters can be bound from the
 * request.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    /// <summary>
    /// DatabaseUserSearchDto
    /// </summary>
    public class DatabaseUserSearchDto : PaginationDto
    {
        /// <summary>
        /// A data-contract serializer never binds this from the request, so the database being
        /// searched must be set on the object after it is read.
        /// </summary>
        [IgnoreDataMember]
        public int DatabaseId { get; set; }
        public int UserId { get; set; }
        public string DatabaseUserName { get; set; }
        public int OwnerId { get; set; }
        public string Flag { get; set; }
        public string OwnerName { get; set; }
        public string Provider { get; set; }
        public int ServerRoleId { get; set; }
        public string InstanceName { get; set; }
        /// <summary>
        /// ConstLookups.ACTIVE lists only the rows not deleted; IsDeleted lists the deleted ones instead.
        /// </summary>
        [IgnoreDataMember]
        public int StatusCodeId { get; set; }
        [IgnoreDataMember]
        public bool IsDeleted { get; set; }
        public bool OnlyDirectUsers { get; set; }
        public string ServerName { get; set; }
    }
}
