/*
 * Carries one database task: the database and servers it concerns, the file path, the task status
 * and audit fields, plus the result fields inherited from StatusDto. DatabaseId carries the
 * NonZero validation attribute and TaskName is required. RetryCount and ServerId are kept out of
 * serialized data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    public class DatabaseTaskDto : StatusDto
    {
        public int DatabaseTaskId { get; set; }
        /// <summary>
        /// Only DatabaseId carries NonZero here; DatabaseTaskId has no validation, so a zero id
        /// passes.
        /// </summary>
        [Workflow.Apis.Attributes.Validation.NonZero]
        public int DatabaseId { get; set; }
        [Required]
        public string TaskName { get; set; }
        public string DatabaseFilePath { get; set; }
        public int SourceServerId { get; set; }
        public int TargetServerId { get; set; }
        public string TaskStatus { get; set; }
        public DateTime DateAdded { get; set; }
        public DateTime DateModified { get; set; }
        /// <summary>
        /// Serializers that honor IgnoreDataMember neither read nor write this counter, so callers
        /// cannot see or set it through a payload.
        /// </summary>
        [IgnoreDataMember]
        public int RetryCount { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }

        /// <summary>
        /// The server that holds the database's instance; set on the server, the credentials'
        /// lookup writing it.
        /// </summary>
        [IgnoreDataMember]
        public int ServerId;
    }
}
