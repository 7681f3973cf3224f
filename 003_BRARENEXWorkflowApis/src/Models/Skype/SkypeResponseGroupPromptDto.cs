/*
 * One prompt, given as speech text or an audio file path.
 */
namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeResponseGroupPromptDto
    {
        public string TextToSpeechPrompt { get; set; }
        public string AudioFilePath { get; set; }
    }
}
