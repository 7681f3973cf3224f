/*
 * Holds one domain registrant record together with sort and paging values, all as plain settable
 * properties on a BusinessBaseObject subclass. Nothing is loaded automatically: MapData ignores
 * the row, so callers fill every property themselves.
 */
using BRARENEX.DAL.Core.Base;
using System.Data;
namespace BRARENEX.DAL.Entities
{
	public class DomainRegistrants:BusinessBaseObject
	{
		private int _DomainRegId;
		private int _UserId;
		private string _RegistrantName;
		private string _UserReg;
		private bool _Configured;
		private string _Flag;
		private string _TLDName;
		private bool _Activated;
		/// <summary>
		/// Sort and paging settings sit on the same object as the record fields, so one instance
		/// can carry both a registrant and the settings of a list request.
		/// </summary>
		private string _SortOrder;
		private string _SortBy;
		private int _CurrentPage;
		private int _PageSize;



		public int DomainRegId {
			get { return _DomainRegId; }
			set { _DomainRegId = value; }
		}

		public int UserId {
			get { return _UserId; }
			set { _UserId = value; }
		}

		public string RegistrantName {
			get { return _RegistrantName; }
			set { _RegistrantName = value; }
		}

		public string UserReg {
			get { return _UserReg; }
			set { _UserReg = value; }
		}

		public bool Configured {
			get { return _Configured; }
			set { _Configured = value; }
		}

		public string Flag {
			get { return _Flag; }
			set { _Flag = value; }
		}

		public string TLDName {
			get { return _TLDName; }
			set { _TLDName = value; }
		}

		public bool Activated {
			get { return _Activated; }
			set { _Activated = value; }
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



		/// <summary>
		/// Returns true without reading row, so every field keeps its default (0, false or null)
		/// unless it is set directly.
		/// </summary>
		public override bool MapData(DataRow row)
		{
			return true;
		}
	}
}
