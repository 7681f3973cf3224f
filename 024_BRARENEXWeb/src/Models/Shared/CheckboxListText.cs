namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// A box of a checkbox list: the value it stands for and its text.
    /// </summary>
    public class CheckboxListText
    {
        public string Value { get; set; }
        public string Text { get; set; }
    }
}
