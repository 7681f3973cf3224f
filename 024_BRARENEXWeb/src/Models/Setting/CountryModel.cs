/*
 * Describes one country: identifier, name, abbreviation, numeric code and zip code pattern, plus
 * status.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Setting
{
    public class CountryModel : StatusModel
    {
        public int CountryId { get; set; }
        public string CountryName { get; set; }
        public string Abbrivation { get; set; }
        public int NumericCode { get; set; }
        /// <summary>
        /// Held as plain text; nothing in this class applies it.
        /// </summary>
        public string ZipCodeRegex { get; set; }
    }
}
