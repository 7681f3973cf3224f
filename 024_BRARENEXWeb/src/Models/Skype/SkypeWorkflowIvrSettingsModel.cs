/*
 * Ties one workflow's IVR settings, keyed by WorkflowId, to the root call action from which the
 * whole question tree is reached.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeWorkflowIvrSettingsModel : StatusModel
    {
        public int WorkflowId { get; set; }

        public SkypeResponseGroupCallActionModel DefaultAction { get; set; }
    }
}
