#pragma warning disable CS1591
namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    using Attributes;

    /// <summary>
    /// Each property's value replaces the placeholder named in its attribute when a task report
    /// e-mail is filled.
    /// </summary>
    public class TaskReport
    {
        [SimpleEmailTag(Name = "{{item_name}}")]
        public string ItemName { get; set; }

        [SimpleEmailTag(Name = "{{task_name}}")]
        public string TaskName { get; set; }

        [SimpleEmailTag(Name = "{{task_status}}")]
        public string TaskStatus { get; set; }
    }
}
#pragma warning restore CS1591
