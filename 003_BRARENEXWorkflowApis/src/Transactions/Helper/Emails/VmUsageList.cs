/*
 * Pairs a virtual machine name with a consumed count; its name token also appears in
 * TransferVirtualMachine.
 */
namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    using Attributes;

    public class VmUsageList
    {
        [SimpleEmailTag(Name = "{{vps_machine_name}}")]
        public string VmName { get; set; }

        [SimpleEmailTag(Name = "{{vm_consumed}}")]
        public int VmUsedQty { get; set; }
    }
}
