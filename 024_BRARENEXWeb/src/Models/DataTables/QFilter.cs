namespace BRARENEX.Web.Models.DataTables
{
    /// <summary>
    /// One condition of a list's search: the field, how it is compared ("eq") and the value.
    /// </summary>
    public class QFilter
    {
        public string FieldName { get; set; }

        public string FilterOption { get; set; }

        public string FieldValue { get; set; }
    }
}
