namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Bodies of the workflow's switch calls.
    /// </summary>
    public static class SkypeWorkflowModelExtensions
    {
        /// <summary>
        /// The workflow's on/off switches (disabled, federation, anonymity) with its id, the body of
        /// its federation and anonymity calls: each call reads the switch it changes.
        /// </summary>
        public static object ToBoolean(this SkypeWorkflowModel model)
        {
            return new
            {
                model.WorkflowId,
                model.IsDisabled,
                model.IsFederationEnabled,
                model.IsAnonymityEnabled
            };
        }
    }
}
