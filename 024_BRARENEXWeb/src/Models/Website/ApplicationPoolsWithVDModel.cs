/*
 * Holds a list of application pool entries, each with website and virtual directory details,
 * beside inherited pagination fields and a total count.
 */
#region References

using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Website
{
    public class ApplicationPoolsWithVDModel : PaginationModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ApplicationPoolsWithVDModel()
        {
        }

        /// <summary>
        /// List Properties
        /// </summary>
        public IList<ApplicationPoolWithVDModel> ApplicationPools { get; set; }

        /// <summary>
        /// Set separately from ApplicationPools, so it need not equal that list's count.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
