/*
 * Holds one state record: its own id, the id of the country it belongs to, its name and its code.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Setting
{
    public class StateDto
    {
        public int StateId { get; set; }

        public int CountryId { get; set; }

        public string StateName { get; set; }

        public string StateCode { get; set; }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            return null;
        }
    }
}
