using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.Setting
{
    public class TypeItemModel
    {
        public int TypeItemId { get; set; }
        [Required, StringLength(200)]
        public string SystemName { get; set; }
        [Required, StringLength(200)]
        public string DisplayName { get; set; }
        /// <summary>
        /// DisplayIndex is the item's position in display order; SystemName and DisplayName each
        /// allow up to 200 characters.
        /// </summary>
        public int DisplayIndex { get; set; }

        /// <summary>
        /// The kind of the items (TypeItem.TypeId) a drop-down is filled with, the items, and who made and last
        /// changed the list.
        /// </summary>
        public int TypeId { get; set; }

        public List<TypeItem> TypeItems { get; set; }

        public int CreatedBy { get; set; }

        public int ModifiedBy { get; set; }

        /// <summary>
        /// The value a choice of a list stands for (a flag or a number), beside its Title.
        /// </summary>
        public object Id { get; set; }

        /// <summary>
        /// The choice's caption (its DisplayName).
        /// </summary>
        public string Title { get => DisplayName; set => DisplayName = value; }
    }
    /// <summary>
    /// One item of a kind (TypeId): its id and name, and whether it is deleted.
    /// </summary>
    public class TypeItem
    {
        public int TypeItemId { get; set; }

        public int TypeId { get; set; }

        public string TypeItemName { get; set; }

        public bool IsDeleted { get; set; }
    }

    public class TypeItemsModel:Shared.StatusModel
    {
        public IList<TypeItemModel> TypeItems { get; set; }
    }
}
