/*
 * Describes one trigger: its name, when it fires, the command it runs, the entity and organization
 * it targets, and a server role with login credentials, plus the status fields from StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Trigges
{
    #region Request DTO's

    public class TriggerDto : StatusDto
    {
        public int TriggerId { get; set; }
        public string TriggerName { get; set; }
        /// <summary>
        /// TriggerAt is free text, and this model enforces no format.
        /// </summary>
        public string TriggerAt { get; set; }
        public string Command { get; set; }
        public int TriggerEntityId { get; set; }
        public int OrganizationId { get; set; }
        public bool IsForAllOrganization { get; set; }
        public string EntityName { get; set; }
        public int ServerRoleId { get; set; }
        public string Administrator { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// The IgnoreDataMember attribute keeps ApiUserId out of DataContract serialization.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }


    #endregion
}
