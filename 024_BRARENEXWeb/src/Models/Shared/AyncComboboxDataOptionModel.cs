using System.Web;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// One drop-down option: the text shown and the value submitted.
    /// </summary>
    public class AyncComboboxDataOptionModel
    {
        public string DisplayName { get; set; }

        /// <summary>
        /// The option's key as a list of enum values gives it (the value's number).
        /// </summary>
        public string PrimaryKey { get; set; }

        /// <summary>
        /// The options of a type item drop-down: one an item, its id the value.
        /// </summary>
        public System.Collections.Generic.List<AyncComboboxDataOptionModel> ToTypeItemsDataSource(Setting.TypeItemModel typeItems)
        {
            var options = new System.Collections.Generic.List<AyncComboboxDataOptionModel>();
            foreach (var item in typeItems.TypeItems ?? new System.Collections.Generic.List<Setting.TypeItem>())
            {
                options.Add(new AyncComboboxDataOptionModel { Value = item.TypeItemId.ToString(), DisplayName = item.TypeItemName });
            }
            return options;
        }

        public string Value { get; set; }

        /// <summary>
        /// Whether the option is selected when the list is shown.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Free text the page keeps with the option.
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Name and value of a data attribute written on the option.
        /// </summary>
        public string ValueEventAttributeKey { get; set; }

        public string ValueEventAttributeValue { get; set; }

        /// <summary>
        /// The option's value as a number (0 when it is none).
        /// </summary>
        public int ID
        {
            get { int id; return int.TryParse(Value, out id) ? id : 0; }
            set { Value = value.ToString(); }
        }

        /// <summary>
        /// The option's value and text under the names a combo box's JSON gives them, its tooltip and the data it
        /// carries.
        /// </summary>
        public string Key { get => Value; set => Value = value; }
        public string Text { get => DisplayName; set => DisplayName = value; }
        public string ToolTip { get; set; }
        public string DataToken { get; set; }

        /// <summary>
        /// The option's text.
        /// </summary>
        public string Name
        {
            get { return DisplayName; }
            set { DisplayName = value; }
        }
    }
}
