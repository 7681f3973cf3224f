/*
 * Carries one page of Skype workflow rows together with the total row count used for paging.
 */
namespace BRARENEX.Web.Models.Skype;

using System.Collections.Generic;
using Shared;

public class SkypeWorkflowListModel : PaginationModel
{
  public IList<SkypeWorkflowModel> SkypeWorkflows { get; set; }
  public int TotalRecords { get; set; }
}
