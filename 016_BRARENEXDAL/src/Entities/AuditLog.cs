/*
 * Holds one audit log entry: who acted (user, owner, account), what was done (action name,
 * description, source object), and the HTTP request context (URI, method, response code, IP
 * address, user agent). Like the add-on entity, it derives from BusinessBaseObject and is a plain
 * property bag whose accessors store values unchanged. Paging inputs and a total record count let
 * the same type act as a query filter and as a result row. MapData ignores the row it is given and
 * reports success.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;


namespace BRARENEX.DAL.Entities {
	public class AuditLog : BusinessBaseObject {
		private int auditLogId;
		private int userId;
		private int ownerId;
		private string actionName;
		private string actionDesc;
		private string requestUri;
		private string sourceObjectName;
		private string flag;
		/// <summary>
		/// The string token and the integer tokenId are stored independently; nothing here keeps
		/// them consistent with each other.
		/// </summary>
		private string token;
		private int sourceObjectId;
		private int tokenId;
		private string sourceObjectType;
		private string ipAddress;
		private string httpMethod;
		/// <summary>
		/// The response code is kept as a string, so any text is accepted and no numeric range is
		/// enforced.
		/// </summary>
		private string httpResponseCode;
		private DateTime dateAdded;
		private string userName;
		private int currentPage;
		private int pageSize;
		/// <summary>
		/// lastLoginTime and dateAdded read DateTime.MinValue until they are assigned.
		/// </summary>
		private DateTime lastLoginTime;
		public AuditLog() {
		}
		public int AuditLogId {
			get {
				return auditLogId;
			}
			set {
				auditLogId = value;
			}
		}
		public int UserId {
			get {
				return userId;
			}
			set {
				userId = value;
			}
		}
		public int OwnerId {
			get {
				return ownerId;
			}
			set {
				ownerId = value;
			}
		}
		public string ActionName {
			get {
				return actionName;
			}
			set {
				actionName = value;
			}
		}
		public string ActionDesc {
			get {
				return actionDesc;
			}
			set {
				actionDesc = value;
			}
		}
		public string RequestUri {
			get {
				return requestUri;
			}
			set {
				requestUri = value;
			}
		}
		public string SourceObjectName {
			get {
				return sourceObjectName;
			}
			set {
				sourceObjectName = value;
			}
		}
		public string Flag {
			get {
				return flag;
			}
			set {
				flag = value;
			}
		}
		public string Token {
			get {
				return token;
			}
			set {
				token = value;
			}
		}
		public int SourceObjectId {
			get {
				return sourceObjectId;
			}
			set {
				sourceObjectId = value;
			}
		}
		public int TokenId {
			get {
				return tokenId;
			}
			set {
				tokenId = value;
			}
		}
		public string SourceObjectType {
			get {
				return sourceObjectType;
			}
			set {
				sourceObjectType = value;
			}
		}
		public string IPAddress {
			get {
				return ipAddress;
			}
			set {
				ipAddress = value;
			}
		}
		public string HttpMethod {
			get {
				return httpMethod;
			}
			set {
				httpMethod = value;
			}
		}
		public string HttpResponseCode {
			get {
				return httpResponseCode;
			}
			set {
				httpResponseCode = value;
			}
		}
		public DateTime DateAdded {
			get {
				return dateAdded;
			}
			set {
				dateAdded = value;
			}
		}
		public string UserName {
			get {
				return userName;
			}
			set {
				userName = value;
			}
		}
		public int CurrentPage {
			get {
				return currentPage;
			}
			set {
				currentPage = value;
			}
		}
		public int PageSize {
			get {
				return pageSize;
			}
			set {
				pageSize = value;
			}
		}
		public DateTime LastLoginTime {
			get {
				return lastLoginTime;
			}
			set {
				lastLoginTime = value;
			}
		}
        public int AccessType { get; set; }
        public int AccountId { get; set; }
        /// <summary>
        /// This is the only nullable property: it stays null until set, whereas the other int
        /// properties read 0 when unset.
        /// </summary>
        public int? AccountLinkWAuditLogId { get; set; }
        public int AccountProfileId { get; set; }
        /// <summary>
        /// Defaults to false when never assigned, so an unset entry cannot be told apart from an
        /// explicit false.
        /// </summary>
        public bool AuthenticationStatus { get; set; }
        public int CreatedBy { get; set; }
        /// <summary>
        /// LocalTime and LogDateTime are independent values; nothing here converts between them or
        /// applies TimeZoneInfo, which is only a string.
        /// </summary>
        public DateTime LocalTime { get; set; }
        public DateTime LogDateTime { get; set; }
        public string Platform { get; set; }
        public string TimeZoneInfo { get; set; }
        public int TotalRecords { get; set; }
        public string UserAgent { get; set; }
        public string UserLogin { get; set; }

		/// <summary>
		/// Returns true without touching row, so no property is filled from it.
		/// </summary>
		public override bool MapData(DataRow row) {
			return true;
		}
	}
}
