/*
 * Holds one SharePoint role as a name and a description, with no logic of its own.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointRoleDto
    {
        public string RoleName { get; set; }
        public string Description { get; set; }
        
    }
}
