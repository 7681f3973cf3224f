/*
 * Holds one add-on record, linked to a sold plan and a resource, as a property bag derived from
 * BusinessBaseObject. Every accessor stores and returns its value unchanged with no checks, so
 * zero, negative or null values pass through as given. Besides the record's own columns, it
 * carries audit fields, display names from related records, and paging inputs with a total count,
 * so one type can serve as both a query filter and a result row. MapData does not copy anything
 * from the row it receives.
 */
using System.ComponentModel.DataAnnotations;
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;


namespace BRARENEX.DAL.Entities {
	public class Addon : BusinessBaseObject {
		private int soldAddOnId;
		private int soldPlanId;
		private int resourceId;
		private int quantity;
		private bool isComposite;
		private string displayName;
		private string billingMethod;
		private string planName;
		private string sortBy;
		private int currentPage;
		private int pageSize;
		private int deletedBy;
		private int modifiedBy;
		private int addedBy;
		private DateTime dateDeleted;
		private DateTime dateModified;
		private DateTime dateAdded;
		private string userName;
		private string name;
		private int userId;
		private int unitSize;
		private string soldAddOnName;
		private string soldPlanName;
		private int ownerId;
		private bool isAutomatic;
		public Addon() {
		}
		/// <summary>
		/// The data-annotations Key attribute marks SoldAddOnId as the identifying property for any
		/// framework that reads these annotations; no other property here carries it.
		/// </summary>
		[Key]
		public int SoldAddOnId {
			get {
				return soldAddOnId;
			}
			set {
				soldAddOnId = value;
			}
		}
		public int SoldPlanId {
			get {
				return soldPlanId;
			}
			set {
				soldPlanId = value;
			}
		}
		public int ResourceId {
			get {
				return resourceId;
			}
			set {
				resourceId = value;
			}
		}
		public int Quantity {
			get {
				return quantity;
			}
			set {
				quantity = value;
			}
		}
		public bool IsComposite {
			get {
				return isComposite;
			}
			set {
				isComposite = value;
			}
		}
		public string DisplayName {
			get {
				return displayName;
			}
			set {
				displayName = value;
			}
		}
		public string BillingMethod {
			get {
				return billingMethod;
			}
			set {
				billingMethod = value;
			}
		}
		public string PlanName {
			get {
				return planName;
			}
			set {
				planName = value;
			}
		}
		/// <summary>
		/// SortBy, CurrentPage and PageSize are stored exactly as set; nothing here checks that the
		/// page is at least 1 or that the size is above zero.
		/// </summary>
		public string SortBy {
			get {
				return sortBy;
			}
			set {
				sortBy = value;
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
		public int DeletedBy {
			get {
				return deletedBy;
			}
			set {
				deletedBy = value;
			}
		}
		public int ModifiedBy {
			get {
				return modifiedBy;
			}
			set {
				modifiedBy = value;
			}
		}
		public int AddedBy {
			get {
				return addedBy;
			}
			set {
				addedBy = value;
			}
		}
		/// <summary>
		/// DateTime fields that are never assigned hold DateTime.MinValue rather than null, so an
		/// undeleted record still returns a date here and callers must compare against MinValue.
		/// </summary>
		public DateTime DateDeleted {
			get {
				return dateDeleted;
			}
			set {
				dateDeleted = value;
			}
		}
		public DateTime DateModified {
			get {
				return dateModified;
			}
			set {
				dateModified = value;
			}
		}
		/// <summary>
		/// DateAdded follows the same rule: an instance that is never filled reads
		/// DateTime.MinValue.
		/// </summary>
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
		public string Name {
			get {
				return name;
			}
			set {
				name = value;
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
		public int UnitSize {
			get {
				return unitSize;
			}
			set {
				unitSize = value;
			}
		}
		public string SoldAddOnName {
			get {
				return soldAddOnName;
			}
			set {
				soldAddOnName = value;
			}
		}
		public string SoldPlanName {
			get {
				return soldPlanName;
			}
			set {
				soldPlanName = value;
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
		public bool IsAutomatic {
			get {
				return isAutomatic;
			}
			set {
				isAutomatic = value;
			}
		}
        /// <summary>
        /// These auto-properties behave like the field-backed ones above: the ints default to 0,
        /// AddOnCleanup to null and PlanExpiryDate to DateTime.MinValue.
        /// </summary>
        public string AddOnCleanup { get; set; }
        public int AddOnType { get; set; }
        public int Id { get; set; }
        public DateTime PlanExpiryDate { get; set; }
        public int SubscriptionId { get; set; }
        /// <summary>
        /// TotalRecords is separate from PageSize and CurrentPage; nothing here computes it, so it
        /// reads 0 unless a caller sets it.
        /// </summary>
        public int TotalRecords { get; set; }

		/// <summary>
		/// Returns true without reading row, so every property keeps the value it already had,
		/// which is its default on a fresh instance.
		/// </summary>
		public override bool MapData(DataRow row) {
			return true;
		}
	}
}
