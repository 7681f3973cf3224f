using System.Collections.Generic;

namespace BRARENEX.Web.Models.Office365
{
    /// <summary>
    /// How the making of a tenant went: its status (SettingsHelper's collection methods; 0 when it was not made)
    /// and what the person adding it should know.
    /// </summary>
    public class O365OrganizationCreationModel
    {
        public int Status { get; set; }
        public List<string> Warnings { get; set; } = new List<string>();
    }
}
