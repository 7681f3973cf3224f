/*
 * Carries an IP address, access type, identifier and adding user id as a BusinessBaseObject;
 * MapData reports success without reading the row, so values come only from direct property
 * assignment.
 */
namespace BRARENEX.DAL.Entities
{
    using System.Data;
    using BRARENEX.DAL.Core.Base;

    public class HostPanelAccess : BusinessBaseObject
    {
        public string IpAddress
        {
            get;
            set;
        }

        public string AccessType
        {
            get;
            set;
        }

        public int HostPanelAccessId
        {
            get;
            set;
        }

        public int AddedBy
        {
            get;
            set;
        }

        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
