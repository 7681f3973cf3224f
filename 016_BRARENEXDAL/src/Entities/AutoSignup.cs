/*
 * Carries one auto-signup record as a plain data object. It holds ids and names for the website,
 * database, database user and owner, along with install paths and versions, credentials and audit
 * stamps. It also carries sort and paging values and further account, wallet, plan and server
 * fields. It derives from BusinessBaseObject and overrides that base's DataRow mapping hook. All
 * state lives per instance in private fields or auto-property fields, and no setter validates its
 * value, so callers decide what is valid.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities {
	/// <summary>
	/// Every property is read-write, so any holder of an instance can change any field, ids
	/// included, at any time after creation.
	/// </summary>
	public class AutoSignup : BusinessBaseObject {

		private int _autoSignupId;
		/// <summary>
		/// Unlike the other ids this one is nullable, so a missing owner stays null and can be told
		/// apart from an owner id of 0; readers of OwnerId must check HasValue first, because
		/// .Value throws InvalidOperationException when it is null.
		/// </summary>
		private int? _ownerId;
		private int _websiteId;
		private int _databaseId;
		private int _databaseUserId;
		private string _targetPath;
		private string _version;
		private string _installedVersion;
		private string _databaseName;
		private string _databaseUserName;
		private string _dbUserPassword;
		private string _websiteName;
		private string _virDirName;
		private string _ownerName;
		private string _guid;
		/// <summary>
		/// In the deletion and audit stamps, the ints start at 0 and the DateTime fields at
		/// DateTime.MinValue until set, so an unset stamp looks the same as one explicitly given 0
		/// or MinValue.
		/// </summary>
		private bool _isDeleted;
		private int _deletedBy;
		private int _modifiedBy;
		private DateTime _dateModified;
		private int _addedBy;
		private DateTime _dateAdded;
		/// <summary>
		/// Sort and paging values ride on the same object as the record fields; the strings start
		/// null and the page numbers at 0, and nothing here checks them against each other.
		/// </summary>
		private string _sortOrder;
		private string _sortBy;
		private int _currentPage;
		private int _pageSize;

		public int AutoSignupId {
			// NoInlining stops the JIT from inlining this accessor, so each get and set stays a
			// real method call; every explicit accessor in the class carries the same attribute.
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _autoSignupId; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _autoSignupId = value;}
		}
		public int? OwnerId {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _ownerId; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _ownerId = value;}
		}
		public int WebsiteId {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _websiteId; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _websiteId = value;}
		}
		public int DatabaseId {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _databaseId; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _databaseId = value;}
		}
		public int DatabaseUserId {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _databaseUserId; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _databaseUserId = value;}
		}
		public string TargetPath {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _targetPath; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _targetPath = value;}
		}
		public string Version {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _version; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _version = value;}
		}
		public string InstalledVersion {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _installedVersion; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _installedVersion = value;}
		}
		public string DatabaseName {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _databaseName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _databaseName = value;}
		}
		public string DatabaseUserName {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _databaseUserName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _databaseUserName = value;}
		}
		public string DbUserPassword {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _dbUserPassword; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _dbUserPassword = value;}
		}
		public string WebsiteName {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _websiteName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _websiteName = value;}
		}
		public string VirDirName {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _virDirName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _virDirName = value;}
		}
		public string OwnerName {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _ownerName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _ownerName = value;}
		}
		/// <summary>
		/// This is typed string, not System.Guid; inside this class the simple name Guid resolves
		/// to this property, so any code added here that needs the System.Guid type must qualify
		/// it.
		/// </summary>
		public string Guid {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _guid; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _guid = value;}
		}
		public bool IsDeleted {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _isDeleted; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _isDeleted = value;}
		}
		public int DeletedBy {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _deletedBy; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _deletedBy = value;}
		}
		public int ModifiedBy {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _modifiedBy; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _modifiedBy = value;}
		}
		public DateTime DateModified {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _dateModified; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _dateModified = value;}
		}
		public int AddedBy {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _addedBy; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _addedBy = value;}
		}
		public DateTime DateAdded {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _dateAdded; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _dateAdded = value;}
		}
		public string SortOrder {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _sortOrder; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _sortOrder = value;}
		}
		public string SortBy {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _sortBy; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _sortBy = value;}
		}
		public int CurrentPage {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _currentPage; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _currentPage = value;}
		}
		public int PageSize {
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return _pageSize; }
			[MethodImpl(MethodImplOptions.NoInlining)]
	    	set { _pageSize = value;}
		}
        /// <summary>
        /// From here on, the members are auto-properties with hidden backing fields and no
        /// NoInlining attribute; to callers they behave the same as the explicit properties above.
        /// </summary>
        public int CompanyId { get; set; }
        public int CompanyUserId { get; set; }
        public string DigitalWalletEmailAddress { get; set; }
        public int DigitalWalletId { get; set; }
        public string DigitalWalletPassword { get; set; }
        public int DigitalWalletType { get; set; }
        public int PlanId { get; set; }
        public int UserId { get; set; }
        public int UserRoleId { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// These nullable flags have three states (true, false, and null for not set), whereas
        /// IsActive and IsGetSecretCode can only be true or false and default to false.
        /// </summary>
        public bool? IsSelf { get; set; }
        public bool? IsShared { get; set; }
        public bool IsGetSecretCode { get; set; }
        public string SuccessMessage { get; set; }
        public int PrimaryEndpointId { get; set; }
        public int SenderServerId { get; set; }
        public int UserServerId { get; set; }
        public int TimeToInstall { get; set; }
        public string InstalledScripts { get; set; }
        public string UndoInstallScripts { get; set; }


		[MethodImpl(MethodImplOptions.NoInlining)]
	    public override bool MapData(DataRow row) {
			return true;

		}

	}
}
