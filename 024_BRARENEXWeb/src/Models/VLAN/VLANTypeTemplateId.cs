namespace BRARENEX.Web.Models.VLAN
{
    /// <summary>
    /// Type ids of the VLAN templates (VLANModel.VLANTypeId).
    /// </summary>
    public static class VLANTypeTemplateId
    {
        /// <summary>
        /// A private VLAN: used by one owner only.
        /// </summary>
        public const int Private = 1;
    }
}
