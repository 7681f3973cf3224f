using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.Setting
{
    public class LanguageModel : Shared.StatusModel
    {
        public int LanguageId { get; set; }
        /// <summary>
        /// Required and StringLength(255) are checked by model binding validation, so an empty name
        /// fails before any save.
        /// </summary>
        [Required, StringLength(255)]
        public string LanguageName { get; set; }
        [Required, StringLength(255)]
        public string LanguageDisplayName { get; set; }
        public Boolean LanguageStatus { get; set; } 
        /// <summary>
        /// Marks the language as right-to-left, so views can flip text direction.
        /// </summary>
        public Boolean IsRtl { get; set; }

        /// <summary>
        /// The language's name as shown (its display name).
        /// </summary>
        public string Name => LanguageDisplayName;

        /// <summary>
        /// Whether the language is offered (its status).
        /// </summary>
        public bool IsActive => LanguageStatus;
    }
}
