/*
 * Adds one APIURL string to the inherited StatusDto members.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website {
  public class SiteproLaunchDto : StatusDto {
    public string APIURL { get; set; }
  }
}
