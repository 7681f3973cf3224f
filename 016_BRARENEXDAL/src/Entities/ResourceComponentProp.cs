/*
 * Holds one property record for a resource component as a mutable object derived from
 * BusinessBaseObject. Each public property reads and writes its own private field directly, with
 * no validation or conversion.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BRARENEX.DAL.Core.Base;

using System.Web;



namespace BRARENEX.DAL.Entities
{
	public class ResourceComponentProp : BusinessBaseObject
	{
		private Int32 _ResourceComponentPropId;
		private String _SystemName;
		private String _DisplayName;
		private String _Providers;
		private String _ResourceComponentName;
		private String _DetailValue;
		private Int32 _OwnerId;
		/// <summary>
		/// IsWindows, IsDefault and IsActive start as false, so a new instance reads as inactive
		/// and not default until these are set.
		/// </summary>
		private Boolean _IsWindows;
		private Boolean _IsDefault;
		private Boolean _IsActive;
		private Int32 _DisplayIndex;
		/// <summary>
		/// ResourceComponentId and ResourceComponentName are stored independently. Nothing here
		/// keeps the id and the name consistent when only one of them changes.
		/// </summary>
		private Int32 _ResourceComponentId;
		private String _Flag;
		/// <summary>
		/// ProviderName is a separate string from Providers, and the two are never compared or
		/// synchronised.
		/// </summary>
		private String _ProviderName;

		public Int32 ResourceComponentPropId
		{
			get { return _ResourceComponentPropId; }
			set { _ResourceComponentPropId = value; }
		}

		public String SystemName
		{
			get { return _SystemName; }
			set { _SystemName = value; }
		}

		public String DisplayName
		{
			get { return _DisplayName; }
			set { _DisplayName = value; }
		}

		public String Providers
		{
			get { return _Providers; }
			set { _Providers = value; }
		}

		public String ResourceComponentName
		{
			get { return _ResourceComponentName; }
			set { _ResourceComponentName = value; }
		}

		public String DetailValue
		{
			get { return _DetailValue; }
			set { _DetailValue = value; }
		}

		public Int32 OwnerId
		{
			get { return _OwnerId; }
			set { _OwnerId = value; }
		}

		public Boolean IsWindows
		{
			get { return _IsWindows; }
			set { _IsWindows = value; }
		}

		public Boolean IsDefault
		{
			get { return _IsDefault; }
			set { _IsDefault = value; }
		}

		public Boolean IsActive
		{
			get { return _IsActive; }
			set { _IsActive = value; }
		}

		public Int32 DisplayIndex
		{
			get { return _DisplayIndex; }
			set { _DisplayIndex = value; }
		}

		public Int32 ResourceComponentId
		{
			get { return _ResourceComponentId; }
			set { _ResourceComponentId = value; }
		}

		public String Flag
		{
			get { return _Flag; }
			set { _Flag = value; }
		}

		public String ProviderName
		{
			get { return _ProviderName; }
			set { _ProviderName = value; }
		}



		public override bool MapData(System.Data.DataRow row)
		{
			return true;
		}
	}
}
