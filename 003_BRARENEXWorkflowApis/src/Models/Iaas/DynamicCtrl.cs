namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    /// <summary>
    /// One input control of an IaaS configuration step.
    /// </summary>
    public class DynamicCtrl
    {
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
        public string Default { get; set; }
        /// <summary>
        /// Controls are required by default; optional fields must set this to false.
        /// </summary>
        public bool Required { get; set; } = true;
        /// <summary>
        /// Holds action metadata (event, next step and fields), not a plain step name.
        /// </summary>
        public ActionMetaData StepName { get; set; }
    }
}
