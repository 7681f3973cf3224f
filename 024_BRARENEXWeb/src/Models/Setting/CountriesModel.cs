/*
 * Pairs a list of countries with the inherited success and error status.
 */
namespace BRARENEX.Web.Models.Setting
{
    using System.Collections.Generic;

    using BRARENEX.Web.Models.Shared;

    public class CountriesModel : StatusModel
    {
        public IList<CountryModel> Countries { get; set; }
    }
}
