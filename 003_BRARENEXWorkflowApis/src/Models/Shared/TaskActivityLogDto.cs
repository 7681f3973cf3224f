using System;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// One run of a scheduled task, for the entity it is about (Identifier, of IdentifierType) when it is entity based.
    /// </summary>
    public class TaskActivityLogDto
    {
        public string TaskName { get; set; }

        public string TriggerName { get; set; }

        public bool IsEntityBased { get; set; }

        public int Identifier { get; set; }

        public string IdentifierType { get; set; }

        public DateTime ScheduleTime { get; set; }

        public string EntryType { get; set; }
    }
}
