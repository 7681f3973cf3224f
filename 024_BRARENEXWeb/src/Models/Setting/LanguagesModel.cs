/*
 * Holds a language list with shared status fields, plus a serializable progress-bar lookup key
 * (record id and module) and the bar's value and name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.Setting
{
    public class LanguagesModel : Shared.StatusModel
    {
        public IList<LanguageModel> Languages { get; set; }
    }
    [Serializable]
    public class ProgressBarSearchModel
    {
        public int RecordId { get; set; }
        public string Module { get; set; }
    }
    public class ProgressBarModel : Shared.TemplateModel
    {
        public int Value { get; set; }
        public string Name { get; set; }
    }
}
