/*
 * Holds one log rotation rule for a template: its owner and server, whether it is active, its
 * condition and action types, and its size, age and file-count limits.
 */
namespace BRARENEX.Web.Models.LogRotationSetting
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using static BRARENEX.Web.Common.Localizer;
    using BRARENEX.Web.Models.Shared;

    public class LogRotationSettingModel:TemplateModel
    {
        private CaptionDelegate Caption { get; set; }
        public int LogRotationId { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// Json.NET reads and writes this as "Active". It starts true, so a rule stays enabled when
        /// the JSON omits it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Active")]
        public bool IsEnable { get; set; } = true;
        public string ConditionType { get; set; }
        public string ActionType { get; set; }
        [Newtonsoft.Json.JsonProperty("MaxLogSizeMb")]
        public int SizeLimit { get; set; }
        [Newtonsoft.Json.JsonProperty("MaxLogAge")]
        public int DaysLimit { get; set; }
        public int FileCountLimit { get; set; }
        /// <summary>
        /// The server whose websites' logs are rotated; a rotation without one is not run.
        /// </summary>
        public int ServerId { get; set; }
    }
}
