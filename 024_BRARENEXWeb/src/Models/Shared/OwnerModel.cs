namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// The entity (user or organization) that owns the record a page shows.
    /// </summary>
    public class OwnerModel
    {
        /// <summary>
        /// Name the owner is shown under.
        /// </summary>
        public string EntityName { get; set; }
    }
}
