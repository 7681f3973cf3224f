/*
 * One selectable entry with an id, a display name and an extra value whose members bind only at
 * run time.
 */
namespace BRARENEX.Web.Models.Shared
{
    public class MultiSelectModel
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public dynamic Attribute { get; set; }
    }
}
