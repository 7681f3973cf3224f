/*
 * Holds one language's id, name, display name, status and right-to-left flag as a
 * BusinessBaseObject; MapData returns true and copies nothing from the row.
 */
using System.Linq.Expressions;
using System.Data;
using System.Data.Common;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class Language : BusinessBaseObject
    {
        public int LanguageId { get; set; }
        public string LanguageName { get; set; }
        public bool LanguageStatus { get; set; }
        public string LanguageDisplayName { get; set; }
        public bool IsRtl { get; set; }

        public override bool MapData(DataRow row)
        {
            return true;
        }

    }
}
