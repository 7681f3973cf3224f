/*
 * Plain data holder for one registrant configuration variable, carrying the members inherited from
 * StatusDto; it has no behaviour of its own.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistrants
{
     public class DomainRegistrantConfigurationDto: StatusDto
    {
        /// <summary>
        /// Both list properties start as null, and nothing here checks that their lengths match.
        /// </summary>
        public IList<int> RegDetailId { get; set; }

        public IList<string> RegDetailValue { get; set; }
        public int RegistrantDetailId { get; set; }
        public int DomainRegId { get; set; }
        public string VariableName { get; set; }
        public string VariableDescription { get; set; }
        public int DisplayIndex { get; set; }
        public int UserId { get; set; }
        public string VariableType { get; set; }
        public string VariableValue { get; set; }

    }
}
