/*
 * One named component value for a resource, carried in UpdateCResourceDto's ResourceComponents
 * list.
 */
namespace BRARENEX.Workflow.Apis.Models.CResource
{
    public class CResourceResourceComponentDto
    {
        public int ResourceId { set; get; }
        public string ComponentName { set; get; }
        public string Value { set; get; }
        public int ComponentPropId { set; get; }
    }
}
