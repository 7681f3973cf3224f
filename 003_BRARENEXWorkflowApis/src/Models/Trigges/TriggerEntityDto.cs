/*
 * One trigger entity, with its id and name tied to a role id, plus the status fields from
 * StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Trigges
{
    #region Request DTO's

    public class TriggerEntityDto : StatusDto
    {
        public int RoleId { get; set; }
        public int TriggerEntityId { get; set; }
        public string EntityName { get; set; }
    }


    #endregion
}
