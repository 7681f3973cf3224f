using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Models.CustomField
{
    /// <summary>
    /// Search filter for custom fields, with its paging. Unlike its siblings, it does not derive
    /// from StatusDto.
    /// </summary>
    public class CustomFieldSearchDto : PaginationDto
    {
        #region Properities Section
        /*---------------------------------------------Properities Section--------------------------------------------------*/

        public int UserId { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps OwnerId off the data-contract wire, so it is filled in on the
        /// server.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }


        public bool IsBilling { get; set; }
        public bool IsGeneral { get; set; }
        #endregion Properities Section
    }
}
