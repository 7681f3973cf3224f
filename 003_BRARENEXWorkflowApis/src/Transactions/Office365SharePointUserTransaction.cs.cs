using System.Dynamic;
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Data.StoredProcedures;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Models.Exceptions;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using DynamicExpresso;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Hooks.Shared;
using BRARENEX.Workflow.Apis.Infrastructure.ApiClient.Provisioning;
using BRARENEX.Workflow.Apis.Models.Endpoints;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Transaction for an organization's Office 365 SharePoint users, built on
    /// Office365BaseTransaction and exposed through IOffice365SharePointUserTransaction.
    /// </summary>
    public class Office365SharePointUserTransaction : Office365BaseTransaction, IOffice365SharePointUserTransaction
    {
        #region private members
        /// <summary>
        /// These fields hold whatever was last assigned through Endpoints and License and stay null
        /// until something sets them, so a caller must assign both before relying on them.
        /// </summary>
        private IEndpointsTransaction endpointsTransaction;
        private ILicenseTransaction licenseTransaction;
        #endregion

        #region public members
        /// <summary>
        /// Settable so the endpoint service can be supplied after construction; the setter accepts
        /// null and does no checks.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get { return endpointsTransaction; }
            set { endpointsTransaction = value; }
        }
        /// <summary>
        /// Settable like Endpoints so the license service can be supplied after construction;
        /// assigning null is accepted.
        /// </summary>
        public ILicenseTransaction License
        {
            get { return licenseTransaction; }
            set { licenseTransaction = value; }
        }
        #endregion

        #region private methods

        private BRARENEX.DAL.Entities.Organization GetOrganization(int organizationId)
        {
            return null;
        }
        #endregion
        #region CRUD methods

        /// <summary>
        /// Add Office365SharePointUser
        /// </summary>
        public Office365SharePointUserDto AddOffice365SharePointUser(Office365SharePointUserDto sharePointUserDto)
        {
            return null;
        }

        /// <summary>
        /// Get all Office365 SPUsers
        /// </summary>
        /// <param name="searchDetails">Office365 SharePoint user search details</param>
        /// <returns>Returns Office365 SharePoint users</returns>
        public Office365SharePointUserListDto GetAllOffice365SharePointUsers(Office365SharePointUserSearchDto searchDetails)
        {
            return null;
        }

        /// <summary>
        /// Method to get SharePoint user details 
        /// </summary>
        /// <param name="sharePointUserId">SharePoint user id</param>
        /// <returns>Returns SharePointUser details</returns>
        public Office365SharePointUserDto GetOffice365SharePointUserDetails(int sharePointUserId)
        {
            return null;
        }

        /// <summary>
        /// Delete Office 365 SharePoint user
        /// </summary>
        /// <returns>Returns status</returns>
        public StatusDto DeleteOffice365SharePointUser(Office365SharePointUserDeleteDto deleteDto)
        {
            return null;
        }

        #endregion
    }
}
