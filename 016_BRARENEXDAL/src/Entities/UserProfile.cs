/*
 * Holds a user profile as a serializable data object with name, address, contact, company and
 * several id fields, plus a nullable ModifiedBy and a CustomFieldXml string. Each property reads
 * and writes its backing field directly, with no validation or trimming. Every string field starts
 * as string.Empty, but null can still be stored in any string property through its setter.
 */
using BRARENEX.DAL.Core.Base;
using System;
using System.Data;

namespace BRARENEX.DAL.Entities
{
	[Serializable]
	public class UserProfile : BusinessBaseObject
	{
		private int _UserProfileId;

		private int _UserId;

		private string _FirstName = string.Empty;

		private string _LastName = string.Empty;

		/// <summary>
		/// Country is stored as an int, while CountryName and StateName below are separate strings.
		/// Nothing here keeps the number and the names in step.
		/// </summary>
		private int _Country;

		private string _State = string.Empty;

		private string _City = string.Empty;

		private string _StreetAddress = string.Empty;

		private string _StreetAddress2 = string.Empty;

		private string _PostalCode = string.Empty;

		private string _PhoneNo = string.Empty;

		private string _FaxNo = string.Empty;

		private string _Company = string.Empty;

		/// <summary>
		/// SocialSecurityNo is held as plain text like the other strings. Because the class is
		/// marked Serializable, it is serialized along with them.
		/// </summary>
		private string _SocialSecurityNo = string.Empty;

		private string _EmailAddress = string.Empty;

		/// <summary>
		/// ModifiedBy is the only nullable field and starts as null. This keeps "unset" distinct
		/// from a stored zero.
		/// </summary>
		private int? _ModifiedBy;

		/// <summary>
		/// CustomFieldXml is kept as raw text; nothing here parses it or checks that it is XML.
		/// </summary>
		private string _CustomFieldXml = string.Empty;

		private string _CountryName = string.Empty;

		private string _StateName = string.Empty;

		private string _MicrosoftId = string.Empty;

		private string _MPNId = string.Empty;

		private string _Flag = string.Empty;

		public int UserProfileId
		{
			get
			{
				return _UserProfileId;
			}
			set
			{
				_UserProfileId = value;
			}
		}

		public int UserId
		{
			get
			{
				return _UserId;
			}
			set
			{
				_UserId = value;
			}
		}

		public string FirstName
		{
			get
			{
				return _FirstName;
			}
			set
			{
				_FirstName = value;
			}
		}

		public string LastName
		{
			get
			{
				return _LastName;
			}
			set
			{
				_LastName = value;
			}
		}

		public int Country
		{
			get
			{
				return _Country;
			}
			set
			{
				_Country = value;
			}
		}

		public string State
		{
			get
			{
				return _State;
			}
			set
			{
				_State = value;
			}
		}

		public string City
		{
			get
			{
				return _City;
			}
			set
			{
				_City = value;
			}
		}

		public string StreetAddress
		{
			get
			{
				return _StreetAddress;
			}
			set
			{
				_StreetAddress = value;
			}
		}

		public string StreetAddress2
		{
			get
			{
				return _StreetAddress2;
			}
			set
			{
				_StreetAddress2 = value;
			}
		}

		public string PostalCode
		{
			get
			{
				return _PostalCode;
			}
			set
			{
				_PostalCode = value;
			}
		}

		public string PhoneNo
		{
			get
			{
				return _PhoneNo;
			}
			set
			{
				_PhoneNo = value;
			}
		}

		public string FaxNo
		{
			get
			{
				return _FaxNo;
			}
			set
			{
				_FaxNo = value;
			}
		}

		public string Company
		{
			get
			{
				return _Company;
			}
			set
			{
				_Company = value;
			}
		}

		public string SocialSecurityNo
		{
			get
			{
				return _SocialSecurityNo;
			}
			set
			{
				_SocialSecurityNo = value;
			}
		}

		public string EmailAddress
		{
			get
			{
				return _EmailAddress;
			}
			set
			{
				_EmailAddress = value;
			}
		}

		/// <summary>
		/// The setter is declared before the getter here; that order has no effect on behaviour.
		/// </summary>
		public int? ModifiedBy
		{
			set
			{
				_ModifiedBy = value;
			}
			get
			{
				return _ModifiedBy;
			}
		}

		public string CustomFieldXml
		{
			get
			{
				return _CustomFieldXml;
			}
			set
			{
				_CustomFieldXml = value;
			}
		}

		public string CountryName
		{
			get
			{
				return _CountryName;
			}
			set
			{
				_CountryName = value;
			}
		}

		public string StateName
		{
			get
			{
				return _StateName;
			}
			set
			{
				_StateName = value;
			}
		}

		public string MicrosoftId
		{
			get
			{
				return _MicrosoftId;
			}
			set
			{
				_MicrosoftId = value;
			}
		}

		public string MPNId
		{
			get
			{
				return _MPNId;
			}
			set
			{
				_MPNId = value;
			}
		}

		public string Flag
		{
			get
			{
				return _Flag;
			}
			set
			{
				_Flag = value;
			}
		}

		/// <summary>
		/// Returns true without reading the row, so a profile gets its values only through the
		/// setters.
		/// </summary>
		public override bool MapData(DataRow row)
		{
			return true;
		}
	}
}
