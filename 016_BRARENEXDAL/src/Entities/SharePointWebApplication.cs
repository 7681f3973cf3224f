/*
 * Carries one web application record as plain auto-properties: its identity, server name and
 * address, deployment folders and credentials. The only behaviour is a MapData override that
 * ignores its row.
 */
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class SharePointWebApplication : BusinessBaseObject
    {
        public int SharePointWebApplicationId
        {
            get;
            set;
        }

        public string SharePointWebApplicationName
        {
            get;
            set;
        }

        public int ServerRoleId
        {
            get;
            set;
        }

        /// <summary>
        /// When unset, IsDeleted is false and the int fields AddedBy, UserId, UpdatedBy and
        /// ApplicationServerId are 0, so a stored 0 cannot be told apart from an unassigned value.
        /// </summary>
        public bool IsDeleted
        {
            get;
            set;
        }

        public int AddedBy
        {
            get;
            set;
        }

        public int UserId
        {
            get;
            set;
        }

        public string Flag
        {
            get;
            set;
        }

        public string ServerIp
        {
            get;
            set;
        }

        public string ServerName
        {
            get;
            set;
        }
        public string AppPassword { get; set; }
        public string AppUserName { get; set; }
        public int ApplicationServerId { get; set; }
        public string ClonedBy { get; set; }
        public string DeployType { get; set; }
        public string Description { get; set; }
        public string InstallFolder { get; set; }
        public string RootPath { get; set; }
        public string TargetFolder { get; set; }
        public string UUID { get; set; }
        public int UpdatedBy { get; set; }


        /// <summary>
        /// Returns true without reading row, so no property is populated from a DataRow here.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
