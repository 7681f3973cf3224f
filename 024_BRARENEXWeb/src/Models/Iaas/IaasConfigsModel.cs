/*
 * Carries one step's name and its submitted system-name/value pairs.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Iaas
{
    public class IaasConfigsModel
    {
        public string StepName { get; set; }
        public List<IaasKeyValuePair> Data { get; set; }
    }
}
