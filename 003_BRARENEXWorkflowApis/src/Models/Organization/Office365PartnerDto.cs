/*
 * Holds one Office 365 partner's ID, MPN ID, name, location, relationship type and state, and a
 * StatusDto-derived wrapper carrying a list of partners.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class Office365PartnerDto
    {
        public string Id { get;set; }
        public string Location { get; set; }
        public string MpnId { get; set; }
        public string Name { get; set; }
        public string RelationshipType { get; set; }
        public string State { get; set; }
    }

    public class Office365PartnerListDto : StatusDto
    {
        public IList<Office365PartnerDto> Partners;
    }
}
