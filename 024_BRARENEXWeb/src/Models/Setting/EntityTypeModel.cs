namespace BRARENEX.Web.Models.Setting
{
    /// <summary>
    /// A type the pages offer in a drop-down (its id and display name).
    /// </summary>
    public class EntityTypeModel
    {
        public int TypeId { get; set; }

        public string DisplayName { get; set; }
    }
}
