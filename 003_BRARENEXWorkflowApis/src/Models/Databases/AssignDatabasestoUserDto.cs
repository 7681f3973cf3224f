using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    /// <summary>
    /// Request to assign databases to a user.
    /// </summary>
    public class AssignDatabasestoUserDto : StatusDto
    {
        /// <summary>
        /// Not taken from the body under data-contract serialization; the server must fill it in.
        /// </summary>
        [IgnoreDataMember]
        public int DatabaseUserId { get; set; }
        public int OwnerId { get; set; }
        public List<string> DatabaseList { get; set; }
        public string InstanceName { get; set; }
        public string Provider { get; set; }
        public string DatabaseUserName { get; set; }
        public int ServerRoleId { get; set; }
        /// <summary>
        /// The databases to assign the user to (Assign false) or to take it from (Assign true).
        /// </summary>
        [IgnoreDataMember]
        public List<int> DatabaseIds { get; set; }
        [IgnoreDataMember]
        public bool Assign { get; set; }
    }
}
