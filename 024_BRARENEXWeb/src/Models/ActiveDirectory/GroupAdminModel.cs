/*
 * Carries a ManagedBy value together with the SubOuName it goes with.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class GroupAdminModel
    {
        public string ManagedBy { get; set; }
        public string SubOuName { get; set; }
    }
}
