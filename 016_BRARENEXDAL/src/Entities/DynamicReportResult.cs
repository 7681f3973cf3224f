/*
 * Carries both the request and the result of a named dynamic report: search parameters as
 * key/value pairs, a filter id, sort and paging values, the requesting user, a total record count
 * and a row of output as string-to-string entries. DReportKeyValue is the pair type stored in
 * SearchParams. MapData does not read the row, so every value is assigned through the properties.
 */
using BRARENEX.DAL.Core.Base;


using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using Contracts;
namespace BRARENEX.DAL.Entities
{
	public class DynamicReportResult : BusinessBaseObject, IPagedRequest
	{
		#region Generic Properties
		/// <summary>
		/// Null until assigned, because nothing in this class creates the list.
		/// </summary>
		private List<DReportKeyValue> _SearchParams;
		private string _ReportName;
		private int _FilterId;
		private string _SortOrder;
		private string _SortBy;
		private int _CurrentPage;
		private int _PageSize;
		private int _UserId;
		private int _TotalRecords;
		/// <summary>
		/// Maps string keys to string values, so every cell is carried as text whatever its source
		/// type; it stays null until assigned.
		/// </summary>
		private Dictionary<string,string> _ReportRow;
		#endregion

		#region Generic Proterties binding
		public List<DReportKeyValue> SearchParams {
			get { return _SearchParams; }
			set { _SearchParams = value; }
		}

		public string ReportName {
			get { return _ReportName; }
			set { _ReportName = value; }
		}

		public int FilterId {
			get { return _FilterId; }
			set { _FilterId = value; }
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

		public int UserId {
			get { return _UserId; }
			set { _UserId = value; }
		}

		public int TotalRecords {
			get { return _TotalRecords; }
			set { _TotalRecords = value; }
		}

		public Dictionary<string, string> ReportRow {
			get { return _ReportRow; }
			set { _ReportRow = value; }
		}

        #endregion
        public override bool MapData(DataRow row)
		{
			return true;
		}


	}

	 public class DReportKeyValue
	{

		private string _Key;
		private string _Value;


		public string Key {
			get { return _Key; }
			set { _Key = value; }
		}

		public string Value {
			get { return _Value; }
			set { _Value = value; }
		}

	}
}
