using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    /// <summary>
    /// Search filter for databases that can be imported, with paging from the base class.
    /// </summary>
    public class ImportDatabaseSearchDto : PaginationDto
    {
        public int UserId { get; set; }
        public string DatabaseName { get; set; }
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
        /// <summary>
        /// The instance's position in the role (from 1), its server's address (both set on the
        /// server, the credentials' lookup writing them back), and whether every row is wanted.
        /// </summary>
        [IgnoreDataMember]
        public int ServerInstanceId;
        [IgnoreDataMember]
        public string ServerIp;
        public bool? IsExport { get; set; }
        /// <summary>
        /// Not bound from the request body by data-contract serialization, so it has to be set on
        /// the server.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }
    }
}
