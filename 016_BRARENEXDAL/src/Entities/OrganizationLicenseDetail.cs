using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An organization's Skype user licences of one kind (online or not): how many it has and how many are
    /// still free, for input/output, peer-to-peer and Skype for Business users.
    /// </summary>
    public class OrganizationLicenseDetail : BusinessBaseObject
    {
        public int Id { get; set; }

        public Guid OrganizationObjectGuid { get; set; }

        public bool IsOnline { get; set; }

        public string EndPointType { get; set; }

        public int IOAvailableLicenses { get; set; }

        public int IOAvailableLicensesCount { get; set; }

        public int P2PAvailableLicenses { get; set; }

        public int P2PAvailableLicensesCount { get; set; }

        public int SfBAvailableLicenses { get; set; }
    }
}
