using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An Office 365 offer of the partner's catalogue that an owner sells, with the billing cycle it is sold on.
    /// </summary>
    public class O365Offer : BusinessBaseObject
    {
        public int O365OfferId { get; set; }
        public string OfferId { get; set; }
        public int OwnerId { get; set; }
        public int AddedBy { get; set; }
        public string TenantId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public string BillingCycle { get; set; }
        public int MaxQuantity { get; set; }
        public bool IsUsageBased { get; set; }
        public int ResourceId { get; set; }
    }
}
