using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A resource's Skype settings: enabled, the features it may use and its calling plan
    /// (a SkypeCallingPlanOption).
    /// </summary>
    public class QrResourceSkype
    {
        [Key]
        public int QrResourceSkypeId { get; set; }
        public int ResourceId { get; set; }
        public bool IsEnabled { get; set; }
        public bool Internet { get; set; }
        public bool Pstn { get; set; }
        public bool Meet { get; set; }
        public bool Phone { get; set; }
        public bool Mobile { get; set; }
        public int? CallingPlan { get; set; }
    }
}
