/*
 * Carries system user names as a string list alongside the StatusModel fields.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Website
{
    public class SystemUsersModel : StatusModel
    {
        public SystemUsersModel(){}
        public IList<string> SystemUsers { get; set; }
    }
}
