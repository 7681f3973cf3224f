/*
 * Carries user search filters and extends the shared pagination model. The constructor sets
 * nothing, so each property starts at its type's default: null for strings and nullable values,
 * zero for ints, and false for bools.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

using BRARENEX.Web.Models.Shared;

using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.User
{
    public class UsersSearchModel: PaginationModel
    {
        public UsersSearchModel()
        {
        }

        public string UserName { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// This is nullable, unlike the other int filters, so it can stay unset instead of
        /// defaulting to zero.
        /// </summary>
        public int? IsDisabled { get; set; }
        public int RoleId { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Company { get; set; }
        public string EmailAddress { get; set; }
        public int AccessType { get; set; }
        public int TotalCount { get; set; }
        public string SearchString { get; set; }
        public string SearchValue { get; set; }
        public string Flag { get; set; }

        /// <summary>
        /// This is nullable, so it can be left unset, which is distinct from both true and false.
        /// </summary>
        public bool? DirectChild { get; set; }
        public bool ExactNameMatch { get; set; }
        public bool IsBilling { get; set; }
        public bool CustomersOnly { get; set; }
        public bool StaffMembersOnly { get; set; }
    }
}
