using System.Security.Principal;

namespace BRARENEX.Web.Models.User
{
    /// <summary>
    /// A user account of the directory, with the domain (Enterprise) it belongs to.
    /// </summary>
    public class adUserPrincipal
    {
        public string GivenName { get; set; }
        public string Surname { get; set; }
        public string SamAccountName { get; set; }
        public SecurityIdentifier Sid { get; set; }
        public string Enterprise { get; set; }
    }
}
