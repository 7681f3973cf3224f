using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    /// <summary>
    /// Database user account as sent and returned by the service, carrying the inherited status
    /// fields of StatusDto.
    /// </summary>
    public class DatabaseUserDto : StatusDto
    {
        public int DatabaseUserId { get; set; }

        [Required]
        public string DatabaseUserName { get; set; }

        /// <summary>
        /// Required and ComplexPassword reject a missing or weak password before the model reaches
        /// an action; Encrypt is a custom marker.
        /// </summary>
        [Encrypt]
        [Required]
        [ComplexPassword]
        public string Password { get; set; }
        public int OwnerId { get; set; }

        [Required]
        public string Provider { get; set; }
        public List<string> DatabaseList { get; set; }
        public string InstanceName { get; set; }
        public int ServerRoleId { get; set; }
        public string OwnerName { get; set; }
        public string DatabaseName { get; set; }

        /// <summary>
        /// Left out of the JSON when null, so responses omit the server name instead of sending
        /// null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }
        public int DatabaseId { get; set; }

        /// <summary>
        /// In a list of an instance's own rows: whether the panel holds it (and holds it deleted),
        /// the server that holds the one of that name, and the server that holds the instance.
        /// </summary>
        public bool IsImported { get; set; }
        public bool IsDeleted { get; set; }
        public string ImportedServerName { get; set; }
        public int InstanceId { get; set; }
    }
}
