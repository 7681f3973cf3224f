/*
 * Carries one VLAN record as a BusinessBaseObject, with assignment and deletion flags, audit user
 * ids and dates, and sort and paging values all in the same object. MapData returns true without
 * reading the row, so every property keeps either what was assigned directly or its type default.
 */
namespace BRARENEX.DAL.Entities
{
    using System;
    using System.Data;
    using BRARENEX.DAL.Core.Base;

    public class VLAN : BusinessBaseObject
    {
        public int VLANId
        {
            get;
            set;
        }

        public string NetworkId
        {
            get;
            set;
        }

        public int UserId
        {
            get;
            set;
        }

        public string VLANName
        {
            get;
            set;
        }

        public string VLANType
        {
            get;
            set;
        }

        public int VLANTypeId
        {
            get;
            set;
        }

        public bool IsDeleted
        {
            get;
            set;
        }

        public bool AssignFlag
        {
            get;
            set;
        }

        public bool DeleteFlag
        {
            get;
            set;
        }

        public int DeletedBy
        {
            get;
            set;
        }

        public int ModifiedBy
        {
            get;
            set;
        }

        public int AddedBy
        {
            get;
            set;
        }

        /// <summary>
        /// DateTime is a value type, so an unset DateDeleted reads as DateTime.MinValue rather than
        /// null; the same holds for DateAdded.
        /// </summary>
        public DateTime DateDeleted
        {
            get;
            set;
        }

        public DateTime DateAdded
        {
            get;
            set;
        }

        /// <summary>
        /// SortBy, CurrentPage and PageSize sit beside the record fields on one object; when unset,
        /// both page values are zero.
        /// </summary>
        public string SortBy
        {
            get;
            set;
        }

        public int CurrentPage
        {
            get;
            set;
        }

        public int PageSize
        {
            get;
            set;
        }

        public string Flag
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
