/*
 * Holds the installed .NET versions as one string, plus the StatusDto base.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class DotNetInstalledVersionsDto : StatusDto
    {
        public string DotNetInstalledVersions { get; set; }
    }
}
