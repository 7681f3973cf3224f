using Newtonsoft.Json;

namespace BRARENEX.Common.Provisioning.Dtos.Skype.Settings
{
    /// <summary>
    /// The voice menu of a Skype workflow: which of the ten keys answer, what the main menu does and
    /// what is played; kept as the parameters (JSON) of the workflow's IVR menu module.
    /// </summary>
    public class IvrMenuSettingsDto
    {
        public enum Option
        {
            None = 0,
            Queue = 1,
            Question = 2,
            Voicemail = 3,
            Transfer = 4,
            Disconnect = 5
        }

        public int WorkflowId { get; set; }

        public string SkypeWorkflowName { get; set; }

        public bool Opt0Enabled { get; set; }

        public bool Opt1Enabled { get; set; }

        public bool Opt2Enabled { get; set; }

        public bool Opt3Enabled { get; set; }

        public bool Opt4Enabled { get; set; }

        public bool Opt5Enabled { get; set; }

        public bool Opt6Enabled { get; set; }

        public bool Opt7Enabled { get; set; }

        public bool Opt8Enabled { get; set; }

        public bool Opt9Enabled { get; set; }

        public Option MainMenu { get; set; }

        public bool Transcript { get; set; }

        public bool WelcomeMessage { get; set; }

        public bool GoodBye { get; set; }

        public bool LanguageSelection { get; set; }

        /// <summary>
        /// The settings as the JSON the module keeps.
        /// </summary>
        public string Serialize()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
