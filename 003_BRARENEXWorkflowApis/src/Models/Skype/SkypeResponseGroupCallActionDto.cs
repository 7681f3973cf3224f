/*
 * Holds what a response group does with a call: prompts, a question whose answers each hold
 * another action, queue and SIP details, and the agents.
 */
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeResponseGroupCallActionDto
    {
        public string CallActionType { get; set; }
        public SkypeResponseGroupPromptDto Prompt { get; set; }
        /// <summary>
        /// Each answer in Question.AnswerList carries its own action of this type, so these objects
        /// form a tree.
        /// </summary>
        public SkypeResponseGroupQuestionDto Question { get; set; }
        public string QueueName { get; set; }
        public string QueueIdentity { get; set; }
        public string SipUri { get; set; }
        /// <summary>
        /// How the group's agents are called
        /// </summary>
        public SkypeAnsweringType AnsweringType { get; set; }
        public bool EnableCallAnonymous { get; set; }
        public bool EnableTranscript { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// The group's agents
        /// </summary>
        public System.Collections.Generic.IList<SkypeResponseGroupAgentDto> Agents { get; set; }
    }
}
