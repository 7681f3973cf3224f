/*
 * Holds a start time, an end time and a stop-running-tasks flag as public fields.
 */
namespace BRARENEX.Workflow.Apis.Transactions.Helper.ControlServerOperation
{
    using System;

    public class TaskRepetition 
    {
          public TimeSpan startTime;
        public TimeSpan endTime;
        public bool isStopAllRunningTask;
    }
}
