/*
 * Extends StatusDto with the user, permission, apply-to scope and folder path, all kept as
 * free-form strings.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website {
  public class ReturnPermissionsStatusDto : StatusDto {
    public string UserName { get; set; }
    public string Permission { get; set; }
    public string ApplyTo { get; set; }
    public string FolderPath { get; set; }
  }
}
