#region Using Directive
using System.Collections.Generic;
using System.Net.Http;
using BRARENEX.Common.Helpers;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Roles;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Constants;
using System.Web.Http.Results;
using System.Web.Http;
using System.Web;
#endregion

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Implements the SharePoint site operations; every public method here returns null whatever
    /// its input, so callers must handle a null result.
    /// </summary>
    public class SharePointSiteTransaction : TransactionBase, ISharePointSiteTransaction
    {
        #region Private Members
        /// <summary>
        /// Stays null until the Endpoints property is set; nothing in this class sets it.
        /// </summary>
        private IEndpointsTransaction _endpoints;
        private ILicenseTransaction _license;
        #endregion

        #region Public Members
        #region Endpoints
        /// <summary>
        /// Settable so a container or caller can supply the endpoint transaction after
        /// construction.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints; }
            set { _endpoints = value; }
        }
        #endregion

        #region License
        /// <summary>
        /// Settable so a container or caller can supply the license transaction after construction.
        /// </summary>
        public ILicenseTransaction License
        {
            get { return _license; }
            set { _license = value; }
        }
        #endregion
        #endregion

        #region Private Methods

        #region Create Connection of SharePoint
        /// <summary>
        /// Always returns null, so any caller would get no organization back.
        /// </summary>
        private Organization CreateO365Connection(int organizationId)
        {
            return null;
        }
        #endregion

        #region Check if user is required for WSP or TSP
        /// <summary>
        /// Has an empty body: it neither reads the unit of work nor throws for any capacity or
        /// configuration id.
        /// </summary>
        private void IsUserRequired(IUnitOfWork unitOfWork, int maximumServerCapacity, int sharePointBuildConfigurationId)
        {
        }
        #endregion

        #endregion

        #region Public Methods

        #region Add new SharePoint Site for the selected server
        public SharePointSiteDto AddSharePointSite(SharePointSiteDto sharePointSiteDto,
            ServerRoleDto serverRoleDetails)
        {
            
            // A null site returns null early, the same result as a non-null site, so the caller
            // cannot tell the two cases apart from the return value.
            if (sharePointSiteDto == null) return null;
            return null;
        }
        #endregion

        #region Get All SharePoint Site List
        public SharePointSiteListDto GetAllSharePointSites(SharePointSiteSearchDto searchDetails)
        {
            return null;
        }
        #endregion

        #region Get SharePoint Customer Details
        /// <summary>
        /// Returns null for every id, including zero or negative ones.
        /// </summary>
        public SharePointSiteDto GetSharePointSiteDetails(int sharePointSiteId)
        {
            return null;
        }

        #endregion

        #region Delete Sharepoint Site
        /// <summary>
        /// Returns null rather than a status, so callers cannot read success or failure from the
        /// result.
        /// </summary>
        public StatusDto DeleteSharePointSite(SharePointSiteDeleteDto deleteDto)
        {
            return null;
        }

        #endregion

        #region Get Server Roles

        public SharePointRoleListDto GetSharePointSiteRoles(SharePointSiteDto sharePointSiteDto)
        {
            return null;
        }

        #endregion

        #region Add new SharePoint sub-Site for the selected server
        public SharePointSubSiteDto AddSharePointSubSite(SharePointSubSiteDto sharePointSiteDto)
        {
            return null;
        }

        #endregion

        #region Get SharePoint Site Statistics
        public SharePointSiteDetailDto GetSharePointSiteStats(SharePointSiteDto sharePointSiteDto)
        {
            return null;
        }
        #endregion

        #endregion
    }
}
