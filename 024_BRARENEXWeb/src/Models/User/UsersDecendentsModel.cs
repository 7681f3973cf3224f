using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.User
{
    /// <summary>
    /// This class used to represent user decendent Id List
    /// </summary>
    public class UsersDecendentsModel : PaginationModel
    {
        public IList<UserModel> AllUsers { get; set; }
        /// <summary>
        /// TotalRecords counts every matching descendant, while AllUsers may hold only the current
        /// page.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
