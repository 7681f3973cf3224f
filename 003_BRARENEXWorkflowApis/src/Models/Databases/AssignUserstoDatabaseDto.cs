/*
 * Carries a request to assign database users to one database. The database is named by id, name,
 * instance and provider, the users by a list of names, and status fields come from StatusDto.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;


namespace BRARENEX.Workflow.Apis.Models.Databases
{
    public class AssignUserstoDatabaseDto : StatusDto
    {
        /// <summary>
        /// Marked IgnoreDataMember, so data-contract serializers never read it from or write it to
        /// the payload.
        /// </summary>
        [IgnoreDataMember]
        public int DatabaseId { get; set; }
        public int OwnerId { get; set; }
        public string DatabaseName { get; set; }
        public List<string> DatabaseUserList { get; set; }
        public string InstanceName { get; set; }
        public string Provider { get; set; }
        public int ServerRoleId { get; set; }
        /// <summary>
        /// The database users to assign (Assign false) or to take back (Assign true).
        /// </summary>
        [IgnoreDataMember]
        public List<int> UserIds { get; set; }
        [IgnoreDataMember]
        public bool Assign { get; set; }
    }
}
