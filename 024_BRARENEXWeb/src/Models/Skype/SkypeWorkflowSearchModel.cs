/*
 * Holds the filter fields and paging state used when searching Skype workflows.
 */
namespace BRARENEX.Web.Models.Skype;

using Shared;

public class SkypeWorkflowSearchModel : PaginationModel
{
  public string WorkflowName { get; set; }
  public string SIPAddress { get; set; }
  public int OrganizationId { get; set; }
  public int OwnerId { get; set; }
}
