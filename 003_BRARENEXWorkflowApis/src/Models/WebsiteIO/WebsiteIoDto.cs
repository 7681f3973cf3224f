/*
 * Names a site object by ObjectName, an optional BasePath and an IsFile flag;
 * WebsiteContentInputDto builds on it.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.WebsiteIO {
  public class WebsiteIoDto {
    /// <summary>
    /// Model validation rejects a null or empty ObjectName; BasePath and IsFile have no such check.
    /// </summary>
    [Required]
    public string ObjectName { get; set; }
    public string BasePath { get; set; }
    public bool IsFile { get; set; }
  }
}
