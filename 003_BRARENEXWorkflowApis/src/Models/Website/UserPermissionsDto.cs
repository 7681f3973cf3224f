/*
 * Extends StatusDto with a list of UserPermissionDto entries and a ModifiedPath string; the list
 * stays null until it is assigned.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website {
  public class UserPermissionsDto : StatusDto {
    public IList<UserPermissionDto> UserPermissions { get; set; }
    public string ModifiedPath { get; set; }
  }
}
