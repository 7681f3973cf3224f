/*
 * Holds one FTP account record: ids tying it to a user, owner, website and server, its credentials
 * and paths, transfer limits and contact details. It also carries paging and sorting fields, which
 * let the same object be passed as an IPagedRequest. It derives from BusinessBaseObject, and its
 * values come only through its property setters.
 */
using System.Data;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL;
using Contracts;

namespace BRARENEX.DAL.Entities
{
	public class FtpUser : BusinessBaseObject, IPagedRequest
	{
		public int FtpUserId
		{
			get;
			set;
		}

		public int UserId
		{
			get;
			set;
		}

		public int OwnerId
		{
			get;
			set;
		}

		public int WebsiteId
		{
			get;
			set;
		}

		public string UserName
		{
			get;
			set;
		}

		public string PermittedPath
		{
			get;
			set;
		}

		public string Password
		{
			get;
			set;
		}

		public string Description
		{
			get;
			set;
		}

		public int IsDisabled
		{
			get;
			set;
		}

		public string UserDirectory
		{
			get;
			set;
		}

		public int ServerId
		{
			get;
			set;
		}

		public int ServerRoleId
		{
			get;
			set;
		}

		public bool FtpUserDeleteable
		{
			get;
			set;
		}

		/// <summary>
		/// SortOrder, SortBy, CurrentPage and PageSize are plain strings and ints with no
		/// validation. A zero page size or an empty sort field is kept as given.
		/// </summary>
		public string SortOrder
		{
			get;
			set;
		}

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
        public string City { get; set; }
        public string Company { get; set; }
        public string Country { get; set; }
        public int CreatedBy { get; set; }
        /// <summary>
        /// Customer and SiteConfiguration are object references that are not created here. They
        /// stay null until a caller assigns them.
        /// </summary>
        public Customer Customer { get; set; }
        public int DownloadBandwidth { get; set; }
        public int DownloadRate { get; set; }
        public string HomeDirectory { get; set; }
        public int MaxDownloadFileSize { get; set; }
        public int MaxUploadFileSize { get; set; }
        public int ModifiedBy { get; set; }
        public int PageIndex { get; set; }
        public int RatioDownloadFiles { get; set; }
        public int RatioUploadFiles { get; set; }
        public SiteConfiguration SiteConfiguration { get; set; }
        public string SortExpression { get; set; }
        public string StateProvince { get; set; }
        public int UploadBandwidth { get; set; }
        public int UploadRate { get; set; }
        public bool Read { get; set; } = true;
        public bool Write { get; set; } = true;


		/// <summary>
		/// The row is never read, so calling this changes no property, and it reports success for
		/// any row passed in.
		/// </summary>
		public override bool MapData(DataRow row)
		{
			return true;
		}
	}
}
