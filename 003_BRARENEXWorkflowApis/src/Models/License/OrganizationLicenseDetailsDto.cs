using System;
using System.Collections.Generic;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.License
{
    /// <summary>
    /// An organization's Skype user licences as the licence service answers them: the organization's licence id,
    /// its licences of each kind and the state of the licence asked about.
    /// </summary>
    public class OrganizationLicenseDetailsDto : StatusDto
    {
        public Guid OrganizationObjectGuid { get; set; }

        public List<OrganizationLicenseDetail> Details { get; set; } = new List<OrganizationLicenseDetail>();

        public int LicenseStatus { get; set; }
    }
}
