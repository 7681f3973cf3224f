namespace BRARENEX.Web.Models.CustomerSettings
{
    /// <summary>
    /// One named setting of a customer's profile (for instance automatic placement, "on" or "off").
    /// </summary>
    public class CustomerSettingDto
    {
        public string friendlyName { get; set; }
        public string attributeValue { get; set; }
    }

    /// <summary>
    /// The value of a customer's setting; hasAvailableSpace is true when the setting holds a value.
    /// </summary>
    public class CustomerSettingValueDto
    {
        public string value { get; set; }
        public bool hasAvailableSpace { get; set; }
    }
}
