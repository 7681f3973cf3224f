using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Names one registrar pool by its name alone.
    /// </summary>
    public class SkypeRegistrarPoolDto
    {
        public string PoolName { get; set; }
    }
}
