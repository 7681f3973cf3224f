using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class LicenseTransaction
    {
        #region Organization licences

        /// <summary>
        /// The Skype licence counts of the organizations a resources sync loaded (SkypeServicesTransaction).
        /// </summary>
        public List<OrganizationLicenseDetail> OrganizationLicenses { get; set; } = new List<OrganizationLicenseDetail>();

        /// <summary>
        /// The licence counts a resources sync loaded that have a licence left to give.
        /// </summary>
        public List<OrganizationLicenseDetail> AvailableLicenses { get; set; } = new List<OrganizationLicenseDetail>();

        /// <summary>
        /// The licence counts kept for the organizations there are (by their directory object guid).
        /// </summary>
        public List<OrganizationLicenseDetail> GetAllOrganizationLicenses()
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var organizations = new HashSet<Guid>(scope.Repository<Organization>().GetAll().Select(o => o.OrganizationObjectGuid));
                return scope.Repository<OrganizationLicenseDetail>().Where(l => organizations.Contains(l.OrganizationObjectGuid)).ToList();
            }
        }

        /// <summary>
        /// The licence counts of the organization; none for an organization there is not.
        /// </summary>
        public List<OrganizationLicenseDetail> GetLicenseByOrgId(int organizationId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var organization = scope.Repository<Organization>().GetById(organizationId);
                return organization == null
                    ? new List<OrganizationLicenseDetail>()
                    : scope.Repository<OrganizationLicenseDetail>().Where(l => l.OrganizationObjectGuid == organization.OrganizationObjectGuid).ToList();
            }
        }

        /// <summary>
        /// The licence counts with an IO, P2P or Skype for Business licence left to give.
        /// </summary>
        public List<OrganizationLicenseDetail> GetAvailableLicenses()
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<OrganizationLicenseDetail>()
                    .Where(l => l.IOAvailableLicenses > 0 || l.P2PAvailableLicenses > 0 || l.SfBAvailableLicenses > 0).ToList();
            }
        }

        #endregion
    }
}
