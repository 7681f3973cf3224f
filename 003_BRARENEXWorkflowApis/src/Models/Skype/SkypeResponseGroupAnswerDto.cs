/*
 * One answer option of a question, whose Action is a further call action, so menus can nest.
 */
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeResponseGroupAnswerDto
    {
        public SkypeResponseGroupCallActionDto Action { get; set; }
        public string DigitResponse { get; set; }
        public string VoiceResponseList { get; set; }
        public string Name { get; set; }
    }
}
