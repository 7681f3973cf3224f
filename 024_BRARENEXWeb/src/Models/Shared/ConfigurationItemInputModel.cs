/*
 * Holds one setting as a system name paired with its text value.
 */
namespace BRARENEX.Web.Models.Shared
{
    public class ConfigurationItemInputModel
    {
        public string SystemName { get; set; }
        public string Value { get; set; }
    }
}
