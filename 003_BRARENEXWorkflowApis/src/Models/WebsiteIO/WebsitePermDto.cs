/*
 * Names a site object the way WebsiteIoDto does but does not inherit from it, and has Read and
 * Write flags instead of IsFile.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.WebsiteIO {
  public class WebsitePermDto {
    /// <summary>
    /// ObjectName must be present and non-empty for model validation to pass; BasePath may be left
    /// null.
    /// </summary>
    [Required]
    public string ObjectName { get; set; }
    public string BasePath { get; set; }
    public bool Read { get; set; }
    public bool Write { get; set; }
  }
}
