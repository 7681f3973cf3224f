using System.Runtime.Serialization;
using BRARENEX.Common.Provisioning.Results;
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
        public IEnumerable<CustomFieldDetailsDto> CustomFields { get; set; }
        public int TotalRecords { get; set; }

        /// <summary>
        /// The status of the listing, and the count of all matches under the name the
        /// transaction writes it.
        /// </summary>
        public new OperationStatus Status { get; set; }
        [IgnoreDataMember]
        public int TotalCount { get { return TotalRecords; } set { TotalRecords = value; } }
        #endregion Properities Section
    }
}
