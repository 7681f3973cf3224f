namespace BRARENEX.DAL.Plugins
{
    /// <summary>
    /// The vendor the panel runs for. ParentVendorProductId is the product of the vendor above it
    /// whose custom fields its own products share; the panel is its own vendor, so there is none.
    /// </summary>
    public class Vendor
    {
        public static Vendor Current { get; } = new Vendor();

        public int? ParentVendorProductId { get; set; }
    }
}
