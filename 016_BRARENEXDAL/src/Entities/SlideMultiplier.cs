using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The slide multiplier the host reports for a server (shown as is; a server without one shows "-").
    /// </summary>
    public class SlideMultiplier : BusinessBaseObject
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int ServerId { get; set; }
        public string Multiplier { get; set; }
    }
}
