/*
 * Country data for the API: one country, a list of them and a search by id or name. The first two
 * inherit StatusDto, so they also carry its outcome fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Setting
{
    #region Country Dtos
    public class CountryDto : StatusDto
    {
        public int CountryId { get; set; }
        public string CountryName { get; set; }
        public string Abbrivation { get; set; }
        public int NumericCode { get; set; }
        public string ZipCodeRegex { get; set; }
    }

    public class CountriesDto : StatusDto
    {
        public IList<CountryDto> Countries { get; set; }
    }

    /// <summary>
    /// Unlike the other two types, the search has no outcome fields.
    /// </summary>
    public class CountrySearchDto
    {
        public int CountryId { get; set; }
        public string CountryName { get; set; }
    }
    #endregion
}
