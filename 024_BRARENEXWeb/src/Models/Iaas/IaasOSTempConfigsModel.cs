/*
 * Carries one configuration step's name and its name-value data, along with the server, role, OS
 * template, zone and network IDs that the step uses.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Iaas
{
    public class IaasOSTempConfigsModel
    {
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public int OsTemplateId { get; set; }
        public string StepName { get; set; }
        public List<IaasKeyValuePair> Data { get; set; }
        public int ZoneId { get; set; }
        public int NetworkId { get; set; }
    }
}
