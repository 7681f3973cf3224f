/*
 * Carries one named component of a plan resource, keyed by ResourceId, with its raw and displayed
 * values.
 */
namespace BRARENEX.Web.Models.Plan
{
    public class PlanResourceComponentModel
    {
        public int ResourceId { get; set; }
        public string ComponentName { get; set; }
        public string Value { get; set; }
        public string DisplayValue { get; set; }
    }
}
