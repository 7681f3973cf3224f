/*
 * Six independent boolean flags, one per right; nothing here ties FullControl to the other five.
 */
namespace BRARENEX.Web.Models.Website
{
    public class PermissionModel
    {
        public bool FullControl { get; set; }
        public bool Modify { get; set; }
        public bool Read { get; set; }
        public bool Write { get; set; }
        public bool Execute { get; set; }
        public bool Delete { get; set; }
    }
}
