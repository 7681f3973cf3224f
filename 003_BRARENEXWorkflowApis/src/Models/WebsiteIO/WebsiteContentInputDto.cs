/*
 * Reuses the WebsiteIoDto fields, including its required ObjectName, and adds a Binary flag.
 */
namespace BRARENEX.Workflow.Apis.Models.WebsiteIO {
  public class WebsiteContentInputDto : WebsiteIoDto {
    public bool Binary { get; set; }
  }
}
