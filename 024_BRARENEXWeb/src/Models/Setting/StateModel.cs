/*
 * Models one state of a country and a list of states with shared status fields.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.Setting
{
    public class StateModel
    {
        public int StateId { get; set; }
        public int CountryId { get; set; }
        /// <summary>
        /// Name and code are both required, capped at 100 and 10 characters.
        /// </summary>
        [Required, StringLength(100)]
        public string StateName { get; set; }
        [Required, StringLength(10)]
        public string StateCode { get; set; }
    }
    public class StatesModel : Shared.StatusModel
    {
        public IList<StateModel> States { get; set; }
    }
}
