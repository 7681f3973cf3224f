/*
 * Carries a user name and whether that user exists, on top of the inherited StatusDto members.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website {
   public class AnonymousUserExistenceDto : StatusDto {
    public string UserName { get; set; }
    public bool Exists { get; set; }
  }
}
