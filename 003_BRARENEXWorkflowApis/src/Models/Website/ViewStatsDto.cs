/*
 * Adds one URL string to the inherited StatusDto members.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website {
  public class ViewStatsDto : StatusDto {
    public string URL { get; set; }
  }
}
