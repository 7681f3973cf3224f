using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Models.CustomField
{
    /// <summary>
    /// A list of custom fields. TotalRecords counts all matches, which can be more than the list
    /// holds.
    /// </summary>
    public class CustomFieldsDto:StatusDto
    {
        #region Properities Section
        /*---------------------------------------------Properities Section--------------------------------------------------*/
        public IList<CustomFieldDto> CustomFields { get; set; }
        public int TotalRecords { get; set; }
        #endregion Properities Section
    }
}
