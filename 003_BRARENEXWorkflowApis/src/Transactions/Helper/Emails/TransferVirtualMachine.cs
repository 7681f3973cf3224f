/*
 * Names a virtual machine and the user it is transferred to, each string tagged with its email
 * placeholder token.
 */
#pragma warning disable CS1591
namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    using Attributes;

    public class TransferVirtualMachine
    {
        [SimpleEmailTag(Name = "{{vps_machine_name}}")]
        public string VirtualMachineName { get; set; }

        [SimpleEmailTag(Name = "{{target_user}}")]
        public string TargetUser { get; set; }
    }
}
#pragma warning restore CS1591
