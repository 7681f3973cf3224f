/*
 * Returns groups with status fields; TotalRecords is set on its own and is never computed from
 * Groups, so the two can differ.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
	public class Office365SharePointGroupListDto : StatusDto
	{	
		public IList<Office365SharePointGroupDto> Groups { get; set; }
        	public int TotalRecords { get; set; }
	}
}
