/*
 * Holds one time zone's name, display name and id, all as strings.
 */
using System.Web;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeTimeZoneModel
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Id { get; set; }
    }
}
