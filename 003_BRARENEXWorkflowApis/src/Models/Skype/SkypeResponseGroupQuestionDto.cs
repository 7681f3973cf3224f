/*
 * A menu question: its prompt, its answer options, and the prompts for an invalid answer or none.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeResponseGroupQuestionDto
    {
        /// <summary>
        /// As the only constructor is private, code outside this class cannot create one with new.
        /// </summary>
        private SkypeResponseGroupQuestionDto()
        {
        }

        public SkypeResponseGroupPromptDto Prompt { get; set; }
        public List<SkypeResponseGroupAnswerDto> AnswerList { get; set; }
        public SkypeResponseGroupPromptDto InvalidAnswerPrompt { get; set; }
        public SkypeResponseGroupPromptDto NoAnswerPrompt { get; set; }
        public string Name { get; set; }
    }
}
