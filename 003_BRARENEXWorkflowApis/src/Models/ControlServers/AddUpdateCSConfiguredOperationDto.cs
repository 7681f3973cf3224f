namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    using System;

    /// <summary>
    /// Gets or sets the add update control server configured operation dto.
    /// </summary>
    /// <seealso cref="BRARENEX.Workflow.Apis.Models.ControlServers.ControlServersOperationDto" />
    public class AddUpdateCSConfiguredOperationDto : ControlServersOperationDto
    {
        /// <summary>
        /// Gets or sets the control server identifier.
        /// </summary>
        /// <value>
        /// The control server identifier.
        /// </value>
        public int ControlServerId { get; set; }

        /// <summary>
        /// Gets or sets the server identifier.
        /// </summary>
        /// <value>
        /// The server identifier.
        /// </value>
        public int ServerId { get; set; }

        /// <summary>
        /// Gets or sets the provisioning server ip.
        /// </summary>
        /// <value>
        /// The provisioning server ip.
        /// </value>
        public string ProvisioningServerIp { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [for all provisioning servers].
        /// </summary>
        /// <value>
        /// <c>true</c> if [for all provisioning servers]; otherwise, <c>false</c>.
        /// </value>
        public bool ForAllProvisioningServers { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [daily task].
        /// </summary>
        /// <value>
        /// <c>true</c> if [daily task]; otherwise, <c>false</c>.
        /// </value>
        public bool DailyTask { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [weekly task].
        /// </summary>
        /// <value>
        /// <c>true</c> if [weekly task]; otherwise, <c>false</c>.
        /// </value>
        public bool WeeklyTask { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [monthly task].
        /// </summary>
        /// <value>
        /// <c>true</c> if [monthly task]; otherwise, <c>false</c>.
        /// </value>
        public bool MonthlyTask { get; set; }

        /// <summary>
        /// Gets or sets the task start time.
        /// </summary>
        /// <value>
        /// The task start time.
        /// </value>
        public DateTime TaskStartTime { get; set; }

        /// <summary>
        /// Gets or sets the day of month.
        /// </summary>
        /// <value>
        /// The day of month.
        /// </value>
        public int DayOfMonth { get; set; }

        /// <summary>
        /// Gets or sets the day of week.
        /// </summary>
        /// <value>
        /// The day of week.
        /// </value>
        public string DayOfWeek { get; set; }
    }
}
