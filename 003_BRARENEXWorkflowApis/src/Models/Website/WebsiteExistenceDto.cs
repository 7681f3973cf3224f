/*
 * Adds an Exists flag to the inherited StatusDto members.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website {
  public class WebsiteExistenceDto : StatusDto {
    public bool Exists { get; set; }
  }
}
