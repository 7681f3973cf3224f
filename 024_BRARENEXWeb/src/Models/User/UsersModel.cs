/*
 * Carries one page of users along with a total record count, adding both to the shared pagination
 * fields.
 */
using System.Collections.Generic;

using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.User
{
    public class UsersModel : PaginationModel
    {
        public UsersModel()
        {
            // A new model starts with an empty list rather than null.
            this.Users = new List<UserModel>();
        }

        public IList<UserModel> Users { get; set; }

        public int TotalRecords { get; set; } = 0;
    }
}
