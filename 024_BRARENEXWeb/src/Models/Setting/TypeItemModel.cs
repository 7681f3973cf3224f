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
        /// The value a choice of a list stands for (a flag or a number), beside its Title.
        /// </summary>
        public object Id { get; set; }

        /// <summary>
        /// The choice's caption (its DisplayName).
        /// </summary>
        public string Title { get => DisplayName; set => DisplayName = value; }
    }
    public class TypeItemsModel:Shared.StatusModel
    {
        public IList<TypeItemModel> TypeItems { get; set; }
    }
}
