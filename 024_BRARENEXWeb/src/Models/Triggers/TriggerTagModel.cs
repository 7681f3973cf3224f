/*
 * Holds one tag record: three integer ids, TriggerEntityId, TriggerTagId and TriggerId, plus the
 * TriggerTag and SystemName strings.
 */
using System.Web;

namespace BRARENEX.Web.Models.Triggers
{
    public class TriggerTagModel
    {
        public int TriggerEntityId { get; set; }
        public int TriggerTagId { get; set; }
        public int TriggerId { get; set; }
        public string TriggerTag { get; set; }
        public string SystemName { get; set; }
    }
}
