using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
namespace BRARENEX.Web.Models.AutoSignup
{
    public class AutoSignupInstallationsModel:PaginationModel
    {
        /// <summary>
        /// One page of installations; TotalRecords gives the count across all pages.
        /// </summary>
        public IList<AutoSignupModel> Installations { get; set; }
        /// <summary>
        /// The back end's count of all the installations found (its TotalItems).
        /// </summary>
        [Newtonsoft.Json.JsonProperty("TotalItems")]
        public int TotalRecords { get; set; }
    }
}
