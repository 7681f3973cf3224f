/*
 * Gathers Windows Task Scheduler operations behind one class: adding, deleting and bulk-updating
 * operations, connecting to a task service, and building time, daily, weekly and monthly triggers
 * and an exec action. Each method returns the default value of its return type without reading its
 * parameters, so no call order or shared state is involved.
 */
namespace BRARENEX.Workflow.Apis.Transactions.Helper.ControlServerOperation
{
    using BRARENEX.Workflow.Apis.Models.ControlServers;
    using BRARENEX.Workflow.Apis.Models.Shared;
    using BRARENEX.Workflow.Apis.Models.User;
    using Microsoft.Win32.TaskScheduler;
    using System;
    using System.Runtime.CompilerServices;

    public class ControlServerOperationHelper
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so each call keeps its own stack
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusDto AddSchedulerTask(AddUpdateCSConfiguredOperationDto csoperationdto, ControlServerDto controlserverDetail, UserDto userdetails, bool rbx = false)
        {
            return default(StatusDto);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusDto DeleteControlServerOperation(AddUpdateCSConfiguredOperationDto csoperationdto, ControlServerDto controlserverDetail, UserDto userdetails)
        {
            return default(StatusDto);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TaskService Connect(string serverName = null, string username = null, string domainname = null, string password = null)
        {
            // TaskService is a class in the Task Scheduler library, so this returns null for any
            // server, user, domain and password, including when all four are left null.
            return default(TaskService);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeTrigger SetTimeTrigger(string id, int? startTime, int? interval, bool isEnable)
        {
            // Returns null whatever the nullable startTime and interval hold, so passing null for
            // either gives the same result.
            return default(TimeTrigger);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DailyTrigger SetDailyTimeTrigger(string id, DateTime startTime, bool isEnable)
        {
            return default(DailyTrigger);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeeklyTrigger SetWeeklyTimeTrigger(string id, DateTime startTime, string dayOfWeek, bool isEnable)
        {

            return default(WeeklyTrigger);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MonthlyTrigger SetMonthlyTimeTrigger(string id, DateTime startTime, int dayOfMonth, bool isEnable)
        {
            return default(MonthlyTrigger);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExecAction Action(string path, string arguments, string workingDirectory)
        {
            // ExecAction is a class, so path, arguments and workingDirectory have no effect and
            // the result is null.
            return default(ExecAction);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusDto UpdateAllControlServerOperations(ControlServerDto controlserverDetail, UserDto userdetails)
        {
            return default(StatusDto);
        }
    }
}
