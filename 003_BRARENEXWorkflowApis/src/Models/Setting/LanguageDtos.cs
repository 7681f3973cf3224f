/*
 * Language data for the API: one language with its names and two flags, and a list of them that
 * also carries StatusDto's outcome fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Setting
{
    public class LanguageDto
    {
        public int LanguageId { get; set; }
        public string LanguageName { get; set; }
        public bool LanguageStatus { get; set; }
        public string LanguageDisplayName { get; set; }
        public bool IsRtl { get; set; }
    }
    public class LanguagesDto : StatusDto
    {
        public IList<LanguageDto> Languages { get; set; }
    }
}
