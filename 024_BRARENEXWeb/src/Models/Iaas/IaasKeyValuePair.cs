/*
 * Pairs a system name with a value, listed in the step configuration models.
 */
namespace BRARENEX.Web.Models.Iaas
{
    public class IaasKeyValuePair
    {
        public string SystemName { get; set; }
        public string Value { get; set; }
    }
}
