/*
 * Holds one row of an Exchange bulk user import, plus the list model that returns those rows
 * together with the status fields it inherits. Each row pairs the required first, last and user
 * names with a feasibility text, a Feasible flag and an IsCreated flag. The list model adds a
 * count of users that were not created.
 */
#region Imports

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Organizations
{
    public class ExchangeBulkUserModel
    {
        #region Public Properties

        [Required] public string FirstName { get; set; }
        [Required] public string LastName { get; set; }
        public string Password { get; set; }
        [Required] public string UserName { get; set; }
        public string EmailAddress { get; set; }
        public string Feasibility { get; set; }
        public string StatusMessage { get; set; }
        public string PlanId { get; set; }
        public bool Feasible { get; set; }
        public bool IsCreated { get; set; }

        #endregion

        public ExchangeBulkUserModel()
        {
        }

        /// <summary>
        /// Sets only the address and the two feasibility values; the names, password, plan and
        /// flags keep their defaults of null or false.
        /// </summary>
        public ExchangeBulkUserModel(string emailAddress, string feasibility, bool feasible)
        {
            EmailAddress = emailAddress;
            Feasibility = feasibility;
            Feasible = feasible;
        }

        public int CResourceId { get; set; }
    }

    public class ExchangeBulkUserListModel : StatusModel
    {
        #region Public Properties

        public int UsersNotCreated { get; set; }
        public IList<ExchangeBulkUserModel> ExchangeBulkUsers { get; set; }

        #endregion
    }
}
