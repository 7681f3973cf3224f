/*
 * Three data-carrying entities for the DAL, each a set of auto-properties on top of
 * BusinessBaseObject. None of them fills itself from a DataRow: every MapData override returns
 * true without reading the row, so values come only from code that assigns the properties. Two of
 * the classes also carry sorting and paging fields alongside their domain data.
 */
using System;
using System.Data;
using Contracts;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Bundles trust, server and organization fields with the same four sort and page fields as
    /// PermissionCategory, but unlike it does not declare IPagedRequest.
    /// </summary>
    public class ActiveDirectoryTrust : BusinessBaseObject
    {
        #region Properties

        public int ActiveDirectoryTrustId { get; set; }
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string DisplayName { get; set; }
        public string DomainController { get; set; }
        public string ADAdmin { get; set; }
        public string ADAdminPassword { get; set; }
        public string RootOU { get; set; }
        public string ServerIp { get; set; }
        public string ServerName { get; set; }
        public string OrganizationList { get; set; }
        public int AddedBy { get; set; }
        public int OrganizationCount { get; set; }
        public bool IsDeleted { get; set; }
        public string Flag { get; set; }
        public string SortOrder { get; set; }
        public string SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }

        #endregion

        /// <summary>
        /// Reports success with the row unread, so an instance passed through here keeps defaults:
        /// 0 for ints, null for strings, false for IsDeleted.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
    /// <summary>
    /// Declares IPagedRequest; the only sort and page members here are the last four properties.
    /// </summary>
    public class PermissionCategory : BusinessBaseObject, IPagedRequest
    {
        #region Properties
        public int CategoryId { get; set; }
        public int UserRoleId { get; set; }
        public int OwnerId { get; set; }
        public string CategoryName { get; set; }
        public string SystemName { get; set; }
        public int ParentId { get; set; }
        public string SortOrder { get; set; }
        public string SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        #endregion

        public override bool MapData(DataRow row)
        {
            return true;
        }
    }

    public class RbxLogging : BusinessBaseObject
    {
        #region Properties


        public int ServerId { get; set; }
        public string OperationType { get; set; }
        public string LoggingPacket { get; set; }
        public int Percentage { get; set; }
        public string OperationStatusMsg { get; set; }
        public string Status { get; set; }
        public string Flag { get; set; }
        public string ServerName { get; set; }
        public DateTime ExecutionTime { get; set; }

        #endregion

        /// <summary>
        /// The row is ignored here too, so ExecutionTime stays DateTime.MinValue and Percentage 0
        /// unless assigned.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
