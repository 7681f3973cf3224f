/*
 * Holds the organizations tied to one Active Directory trust, named by ActiveDirectoryTrustId,
 * with a record count kept apart from the list.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    public class ActiveDirectoryTrustOrganizationListDto
        : StatusDto
    {
        /// <summary>
        /// Null until assigned, since the class has no constructor that sets it.
        /// </summary>
        private IList<ActiveDirectoryTrustOrganizationDto> _organizations;
        public IList<ActiveDirectoryTrustOrganizationDto> Organizations
        {
            get { return _organizations; }
            set { _organizations = value; }
        }


        public int ActiveDirectoryTrustId { get; set; }

        /// <summary>
        /// Not computed from Organizations.Count; it stays 0 unless a caller sets it.
        /// </summary>
        private int _totalRecords;
        public int TotalRecords
        {
            get { return _totalRecords; }
            set { _totalRecords = value; }
        }
    }
}
