/*
 * Holds a server id, a platform string and a list of role entries, extending TemplateModel.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class ServerRolesModel : TemplateModel
    {
        public int ServerId { get; set; }

        public string Platform { get; set; }

        /// <summary>
        /// Starts as null because nothing here creates the list.
        /// </summary>
        public IList<ServerRoleModel> ServerRoles { get; set; }
    }
}
