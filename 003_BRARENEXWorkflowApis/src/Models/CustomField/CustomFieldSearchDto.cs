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

        /// <summary>
        /// The product and workspace (none: all), the affinity group and a part of the name the
        /// fields are searched by; the page and sort under the names the transaction reads.
        /// </summary>
        public int ProductId { get; set; }
        public int WorkspaceId { get; set; }
        public string AffinityGroupField { get; set; }
        public string CustomFieldName { get; set; }
        public int PageNumber { get { return CurrentPage; } set { CurrentPage = value; } }
        public string SortColumn { get { return SortBy; } set { SortBy = value; } }
        public string SortDirection { get { return SortOrder; } set { SortOrder = value; } }
        #endregion Properities Section
    }
}
