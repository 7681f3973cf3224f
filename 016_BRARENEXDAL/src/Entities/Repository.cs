/*
 * Describes a repository record (name, address and credentials) and also serves as a sortable,
 * paged request through IPagedRequest. MapData fills only the six record fields from a DataRow,
 * turning DBNull into 0 or null, and then calls Validate. The sort and paging members are never
 * read from a row, so values set on them survive a call to MapData.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using BRARENEX.DAL.Core.Base;
using Contracts;

namespace BRARENEX.DAL.Entities
{
    public class Repository : BusinessBaseObject, IPagedRequest
    {
        private int repositoryId;
        private string repositoryName;
        private string ipAddress;
        private string userName;
        private string userPassword;
        /// <summary>
        /// Nullable so that DBNull stays null rather than becoming 0, unlike RepositoryId.
        /// </summary>
        private System.Nullable<int> addedBy;
        /// <summary>
        /// Sort and paging state for the IPagedRequest side. These four fields change only through
        /// their setters, never through MapData.
        /// </summary>
        private string sortOrder;
        private string sortBy;
        private int currentPage;
        private int pageSize;

        public int RepositoryId
        {
            get
            {
                return this.repositoryId;
            }
            set
            {
                this.repositoryId = value;
            }
        }

        public string RepositoryName
        {
            get
            {
                return this.repositoryName;
            }
            set
            {
                this.repositoryName = value;
            }
        }

        public string IpAddress
        {
            get
            {
                return this.ipAddress;
            }
            set
            {
                this.ipAddress = value;
            }
        }

        public string UserName
        {
            get
            {
                return this.userName;
            }
            set
            {
                this.userName = value;
            }
        }

        public string UserPassword
        {
            get
            {
                return this.userPassword;
            }
            set
            {
                this.userPassword = value;
            }
        }

        public System.Nullable<int> AddedBy
        {
            get
            {
                return this.addedBy;
            }
            set
            {
                this.addedBy = value;
            }
        }

        public string SortOrder
        {
            get
            {
                return this.sortOrder;
            }
            set
            {
                this.sortOrder = value;
            }
        }

        public string SortBy
        {
            get
            {
                return this.sortBy;
            }
            set
            {
                this.sortBy = value;
            }
        }

        public int CurrentPage
        {
            get
            {
                return this.currentPage;
            }
            set
            {
                this.currentPage = value;
            }
        }

        public int PageSize
        {
            get
            {
                return this.pageSize;
            }
            set
            {
                this.pageSize = value;
            }
        }

        /// <summary>
        /// Follows the same pattern as other entities. Absent columns are skipped, DBNull yields 0
        /// or null, and conversion errors propagate from Convert with earlier properties already
        /// set. It returns true after Validate unless Validate throws.
        /// </summary>
        public override bool MapData(System.Data.DataRow row)
        {
            DataColumnCollection columns = row.Table.Columns;
            if (columns.Contains("RepositoryId"))
            {
                // A DBNull id maps to 0, which cannot be told apart from a stored 0.
                this.RepositoryId = ((row["RepositoryId"] == DBNull.Value)?0:(Convert.ToInt32(row["RepositoryId"]))) ;
            }
            if (columns.Contains("RepositoryName"))
            {
                this.RepositoryName = ((row["RepositoryName"] == DBNull.Value)?null:(Convert.ToString(row["RepositoryName"]))) ;
            }
            if (columns.Contains("IpAddress"))
            {
                this.IpAddress = ((row["IpAddress"] == DBNull.Value)?null:(Convert.ToString(row["IpAddress"]))) ;
            }
            if (columns.Contains("UserName"))
            {
                this.UserName = ((row["UserName"] == DBNull.Value)?null:(Convert.ToString(row["UserName"]))) ;
            }
            if (columns.Contains("UserPassword"))
            {
                this.UserPassword = ((row["UserPassword"] == DBNull.Value)?null:(Convert.ToString(row["UserPassword"]))) ;
            }
            if (columns.Contains("AddedBy"))
            {
                this.AddedBy = ((row["AddedBy"] == DBNull.Value)?(System.Nullable<int>)null:(Convert.ToInt32(row["AddedBy"]))) ;
            }
            this.Validate();
            return true;
        }

        public Repository()
        {
        }

        /// <summary>
        /// MapData sets none of these auto-properties, including PageNumber beside CurrentPage and
        /// the Paging object. Filter is a nullable bool, so besides true and false it has a third,
        /// unset state of null.
        /// </summary>
        public bool? Filter { get; set; }
        public int LastUpdatedBy { get; set; }
        public int PageNumber { get; set; }
        public Paging Paging { get; set; }
        public int TotalRows { get; set; }
    }
}
