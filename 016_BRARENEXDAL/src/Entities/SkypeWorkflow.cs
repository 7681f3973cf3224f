using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A Skype workflow.
    /// </summary>
    public class SkypeWorkflow : BusinessBaseObject
    {
        public int SkypeWorkflowId { get; set; }
    }
}
