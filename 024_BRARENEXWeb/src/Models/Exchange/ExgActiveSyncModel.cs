/*
 * Holds an ActiveSync on/off flag and the ActiveSync policy as a string.
 */
using BRARENEX.Web.Models.Shared;
namespace BRARENEX.Web.Models.Exchange
{
    public class ExgActiveSyncModel : TemplateModel
    {
        public bool ActiveSync { get; set; }
        public string ActiveSyncPolicy { get; set; }
    }
}
