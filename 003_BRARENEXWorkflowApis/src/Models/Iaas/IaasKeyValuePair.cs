namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    /// <summary>
    /// One entered field value of an IaaS configuration step, keyed by the control's SystemName.
    /// </summary>
    public class IaasKeyValuePair
    {
        public string SystemName { get; set; }
        public string Value { get; set; }
    }
}
