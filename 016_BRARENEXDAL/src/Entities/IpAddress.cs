/*
 * Holds one IP address record as a BusinessBaseObject, with its subnet, gateway, DNS, server and
 * virtual machine fields. It can be built empty or from an IDataRecord through the inherited
 * MapRecord. Its MapData override returns true without reading the DataRow.
 */
using System.Linq.Expressions;
using System.Data;
using System.Data.Common;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class IpAddress : BusinessBaseObject
    {
        /// <summary>
        /// Leaves every property at its default: zero for the int fields, null for the strings and
        /// ModifiedBy, and false for the bools.
        /// </summary>
        public IpAddress()
        {
        }

        /// <summary>
        /// Filled from a row a procedure returned, column by column.
        /// </summary>
        public IpAddress(IDataRecord record)
        {
            MapRecord(record);
        }

        public int IpAddressId { get; set; }
        public string IPAddress { get; set; }
        public int IpTypeId { get; set; }
        public string SubnetMask { get; set; }
        public string Gateway { get; set; }
        public string PreferredDns { get; set; }
        public string AlternateDns { get; set; }
        public int ServerRoleId { get; set; }
        public int ServerId { get; set; }
        public string ServerName { get; set; }
        public string ServerIP { get; set; }
        public string IpType { get; set; }
        public bool IsCloudVm { get; set; }
        public string Pool { get; set; }
        public int VirtualMachineId { get; set; }
        public string Flag { get; set; }
        public string VirtualMachineName { get; set; }
        public int IsDeleted { get; set; }
        public string DeletedBy { get; set; }
        /// <summary>
        /// This is the only nullable field, so it can hold null, while AddedBy falls back to zero.
        /// </summary>
        public int? ModifiedBy { get; set; }
        public int AddedBy { get; set; }
        public string SortOrder { get; set; }
        public string SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public bool IsBlocked { get; set; }


        public override bool MapData(DataRow row)
        {
            return true;
        }

    }
}
