namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// One member of an enum: its name and its numeric value as text.
    /// </summary>
    public class EnumValueNameModel
    {
        public string EnumValue { get; set; }
        public string EnumName { get; set; }
    }
}
