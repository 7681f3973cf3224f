using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A control server of a customer; PageIndex, PageSize and SortExpression are the paged search criteria.
    /// </summary>
    public class ControlServers : BusinessBaseObject
    {
        public int ControlServerId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string SortExpression { get; set; }
        public Customer Customer { get; set; }

        #region Control server settings

        /// <summary>
        /// The managed server the control server runs on.
        /// </summary>
        public int ServerId { get; set; }
        public string SystemName { get; set; }
        public string FriendlyName { get; set; }
        public string ControlServerIp { get; set; }
        public string DomainName { get; set; }
        public string Password { get; set; }
        public string Url { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string CurlPath { get; set; }
        public string ControlServerRootFolder { get; set; }
        public bool ForAllProvisioningServers { get; set; }
        public bool IsGeneral { get; set; }
        public bool IsHidden { get; set; }
        public bool IsPrimary { get; set; }
        public int ResellerId { get; set; }

        /// <summary>
        /// The key under the name the tenancy checks read (srv.ID).
        /// </summary>
        public int ID => ControlServerId;

        #endregion
    }
}
