using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.CustomField
{
    /// <summary>
    /// A custom field owned by OwnerId. IsBilling and IsGeneral are separate flags, so one field
    /// can carry both.
    /// </summary>
    public class CustomFieldDto : StatusDto
    {
        #region Properities Section
        /*---------------------------------------------Properities Section--------------------------------------------------*/

        public int CustomFieldId { get; set; }
        public int OwnerId { get; set; }
        public string FieldName { get; set; }
        public bool Optional { get; set; }
        public string Tag { get; set; }
        public bool IsBilling { get; set; }
        public bool IsGeneral { get; set; }
        #endregion Properities Section
    }
}
