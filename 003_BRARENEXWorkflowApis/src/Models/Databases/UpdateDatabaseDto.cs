/*
 * Carries changes to one database: its owner, data and log file sizes and CResourceId, plus
 * StatusDto fields. DatabaseId and ApiUserId are left out of data-contract serialization.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;


namespace BRARENEX.Workflow.Apis.Models.Databases
{
    public class UpdateDatabaseDto : StatusDto
    {
        [IgnoreDataMember]
        public int DatabaseId { get; set; }

        public int OwnerId { get; set; }
        public int DataFileSize { get; set; }
        public int LogFileSize { get; set; }
        public int CResourceId { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
