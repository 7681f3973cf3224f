/*
 * Plain data models for an IVR menu tree: a call action may hold a question, whose prompt is
 * either spoken text or an audio file, and whose answers each lead to another call action, so
 * menus can nest to any depth.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeResponseGroupPromptModel
    {
        public string TextToSpeechPrompt { get; set; }
        public string AudioFilePath { get; set; }

    }

    public class SkypeResponseGroupAnswerModel
    {
        public SkypeResponseGroupCallActionModel Action { get; set; }
        public string DigitResponse { get; set; }
        public string VoiceResponseList { get; set; }

    }

    [Serializable]
    public class SkypeResponseGroupQuestionModel
    {
        public SkypeResponseGroupPromptModel Prompt { get; set; }
        public List<SkypeResponseGroupAnswerModel> AnswerList { get; set; }
    }

    public class SkypeResponseGroupCallActionModel
    {
        public string CallActionType { get; set; }
        public SkypeResponseGroupQuestionModel Question { get; set; }
        public string QueueName { get; set; }
    }
}
