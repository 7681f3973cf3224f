/*
 * Carries a new password for an existing database user, along with that user's id and name.
 */
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    public class UpdateDatabaseUserDto : StatusDto
    {
        /// <summary>
        /// Serializers that honor IgnoreDataMember skip this id, so it is not read from or written
        /// to payloads.
        /// </summary>
        [IgnoreDataMember]
        public int DatabaseUserId { get; set; }
        public string DatabaseUserName { get; set; }

        [Required]
        [Encrypt]
        [ComplexPassword]
        public string Password { get; set; }
    }
}
