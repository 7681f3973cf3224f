/*
 * Describes one application service by name and server role, with IsAssigned saying whether it is
 * assigned; name and role carry Required validation.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Skype
{
    public class AssignSkypeServerApplicationServiceModel
    {
        [Required]
        public string ApplicationServiceName { get; set; }

        [Required]
        public int ServerRoleId { get; set; }

        public bool IsAssigned { get; set; }
    }
}
