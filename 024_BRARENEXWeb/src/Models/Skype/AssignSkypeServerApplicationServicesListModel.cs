using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Posted batch of service assignments for one user, answered with a status.
    /// </summary>
    public class AssignSkypeServerApplicationServicesListModel:StatusModel
    {
        /// <summary>
        /// Each entry carries its own service name and server role id.
        /// </summary>
        public IList<AssignSkypeServerApplicationServiceModel> ApplicationServices { get; set; }

        [Required]
        public int UserId { get; set; }

        /// <summary>
        /// The name of the user the page assigns to.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// The Skype server role whose application services the back end matches the posted ones against.
        /// </summary>
        public int SkypeServerRoleId { get; set; }
    }
}
