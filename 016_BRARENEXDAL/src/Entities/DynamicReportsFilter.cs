/*
 * Describes a saved filter on a dynamic report and implements IPagedRequest. It records which
 * report and user the filter belongs to, who added it, the targeted column by id and by system and
 * display name, and the operation by id and name with its value. It also holds a Flag string and
 * sort and paging values. All members are plain settable properties, and MapData leaves them
 * untouched.
 */
using BRARENEX.DAL.Core.Base;


using System.Data;
using Contracts;
namespace BRARENEX.DAL.Entities
{
	public class DynamicReportsFilter : BusinessBaseObject, IPagedRequest
	{
		private int _FilterId;
		private int _DynamicReportId;
		private int _UserId;
		private int _AddedBy;
		private string _SystemName;
		private string _DisplayName;
		private int _ColumnId;
		/// <summary>
		/// OperationId and Operation are stored independently, and nothing here keeps the id and
		/// the name in agreement.
		/// </summary>
		private int _OperationId;
		private string _OperationValue;
		private string _Operation;
		private string _SortOrder;
		private string _SortBy;
		private int _CurrentPage;
		private int _PageSize;
		private string _Flag;



		public int FilterId {
			get { return _FilterId; }
			set { _FilterId = value; }
		}

		public int DynamicReportId {
			get { return _DynamicReportId; }
			set { _DynamicReportId = value; }
		}

		public int UserId {
			get { return _UserId; }
			set { _UserId = value; }
		}

		public int AddedBy {
			get { return _AddedBy; }
			set { _AddedBy = value; }
		}

		public string SystemName {
			get { return _SystemName; }
			set { _SystemName = value; }
		}

		public string DisplayName {
			get { return _DisplayName; }
			set { _DisplayName = value; }
		}

		public int ColumnId {
			get { return _ColumnId; }
			set { _ColumnId = value; }
		}

		public int OperationId {
			get { return _OperationId; }
			set { _OperationId = value; }
		}
        
		/// <summary>
		/// Kept as a string whatever type the targeted column has.
		/// </summary>
		public string OperationValue {
			get { return _OperationValue; }
			set { _OperationValue = value; }
		}

		public string Operation {
			get { return _Operation; }
			set { _Operation = value; }
		}
        
		public string SortOrder {
			get { return _SortOrder; }
			set { _SortOrder = value; }
		}

		public string SortBy {
			get { return _SortBy; }
			set { _SortBy = value; }
		}

		public int CurrentPage {
			get { return _CurrentPage; }
			set { _CurrentPage = value; }
		}

		public int PageSize {
			get { return _PageSize; }
			set { _PageSize = value; }
		}

		public string Flag {
			get { return _Flag; }
			set { _Flag = value; }
		}
        
		/// <summary>
		/// Returns true and leaves every field at its default.
		/// </summary>
		public override bool MapData(DataRow row)
		{
			return true;
		}
	}

}
