/*
 * Carries one action record: the integer ids TriggerEntityId and ActionId plus three strings,
 * ActionMethod, ActionName and DisplayName, with no logic.
 */
using System.Web;

namespace BRARENEX.Web.Models.Triggers
{
    public class TriggerActionModel
    {
        public int TriggerEntityId { get; set; }
        public int ActionId { get; set; }
        public string ActionMethod { get; set; }
        public string ActionName { get; set; }
        public string DisplayName { get; set; }
    }
}
