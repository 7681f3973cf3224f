/*
 * Holds one resource record as a mutable object that other code fills and reads through its
 * properties. It derives from BusinessBaseObject, and each public property reads and writes its
 * own private backing field directly, with no validation, trimming or conversion. Whatever a
 * caller assigns is exactly what later readers get back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BRARENEX.DAL.Core.Base;

using System.Web;



namespace BRARENEX.DAL.Entities
{
	/// <summary>
	/// Every field starts at its CLR default until a setter runs: strings are null, Int32 values
	/// are 0 and Boolean values are false. So a ResourceId or OwnerId of 0 cannot be told apart
	/// from one that was never assigned.
	/// </summary>
	public class Resource : BusinessBaseObject
	{
		private Int32 _ResourceId;
		private String _SystemName;
		private String _DisplayName;
		private String _Platform;
		private String _Decription;
		/// <summary>
		/// DependentOn is stored as one plain string. The class does no splitting or parsing of it,
		/// so any list format is left to the code that writes and reads it.
		/// </summary>
		private String _DependentOn;
		private String _ResourceBehaviourType;
		private String _ResourceType;
		/// <summary>
		/// ProvisioningTypes, ServerRoleTypes and SupportedRoleProviders are likewise kept as
		/// single unparsed strings.
		/// </summary>
		private String _ProvisioningTypes;
		private Int32 _OwnerId;
		private Int32 _DisplayIndex;
		private String _ServerRoleTypes;
		private String _SupportedRoleProviders;
		private String _ProviderSelection;
		/// <summary>
		/// DefaultValue and DefaultUnit are separate integers with no check tying one to the other,
		/// so a caller can change either alone.
		/// </summary>
		private Int32 _DefaultValue;
		private Int32 _DefaultUnit;
		private String _ResourceMetadata;
		/// <summary>
		/// ResourceGuid is a String rather than a Guid, so no format check happens on assignment
		/// and any text, null included, is accepted.
		/// </summary>
		private String _ResourceGuid;
		private String _HostingService;
		private Boolean _HasComponents;
		private Int32 _UserId;
		private String _ResourceName;
		private String _ProviderType;
		/// <summary>
		/// AddedBy and ModifiedBy are the only nullable integers in the class. Unlike OwnerId or
		/// UserId, they can hold null instead of falling back to 0.
		/// </summary>
		private Int32? _AddedBy;
		private Int32? _ModifiedBy;
		private String _Flag;
		private String _RoleName;
		private String _Region;
		private Boolean _IsUsageBased;

		public Int32 ResourceId
		{
			get { return _ResourceId; }
			set { _ResourceId = value; }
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

		public String Platform
		{
			get { return _Platform; }
			set { _Platform = value; }
		}

		/// <summary>
		/// The Decription spelling is used in both the field and the property. Renaming the
		/// property breaks any code or data binding that refers to it by this name.
		/// </summary>
		public String Decription
		{
			get { return _Decription; }
			set { _Decription = value; }
		}

		public String DependentOn
		{
			get { return _DependentOn; }
			set { _DependentOn = value; }
		}

		public String ResourceBehaviourType
		{
			get { return _ResourceBehaviourType; }
			set { _ResourceBehaviourType = value; }
		}

		public String ResourceType
		{
			get { return _ResourceType; }
			set { _ResourceType = value; }
		}

		public String ProvisioningTypes
		{
			get { return _ProvisioningTypes; }
			set { _ProvisioningTypes = value; }
		}

		public Int32 OwnerId
		{
			get { return _OwnerId; }
			set { _OwnerId = value; }
		}

		public Int32 DisplayIndex
		{
			get { return _DisplayIndex; }
			set { _DisplayIndex = value; }
		}

		public String ServerRoleTypes
		{
			get { return _ServerRoleTypes; }
			set { _ServerRoleTypes = value; }
		}

		public String SupportedRoleProviders
		{
			get { return _SupportedRoleProviders; }
			set { _SupportedRoleProviders = value; }
		}

		public String ProviderSelection
		{
			get { return _ProviderSelection; }
			set { _ProviderSelection = value; }
		}

		public Int32 DefaultValue
		{
			get { return _DefaultValue; }
			set { _DefaultValue = value; }
		}

		public Int32 DefaultUnit
		{
			get { return _DefaultUnit; }
			set { _DefaultUnit = value; }
		}

		public String ResourceMetadata
		{
			get { return _ResourceMetadata; }
			set { _ResourceMetadata = value; }
		}

		public String ResourceGuid
		{
			get { return _ResourceGuid; }
			set { _ResourceGuid = value; }
		}

		public String HostingService
		{
			get { return _HostingService; }
			set { _HostingService = value; }
		}

		public Boolean HasComponents
		{
			get { return _HasComponents; }
			set { _HasComponents = value; }
		}

		public Int32 UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		public String ResourceName
		{
			get { return _ResourceName; }
			set { _ResourceName = value; }
		}

		public String ProviderType
		{
			get { return _ProviderType; }
			set { _ProviderType = value; }
		}

		public Int32? AddedBy
		{
			set { _AddedBy = value; }
			get { return _AddedBy; }
		}

		public Int32? ModifiedBy
		{
			set { _ModifiedBy = value; }
			get { return _ModifiedBy; }
		}

		public String Flag
		{
			get { return _Flag; }
			set { _Flag = value; }
		}

		public String RoleName
		{
			get { return _RoleName; }
			set { _RoleName = value; }
		}

		public String Region
		{
			get { return _Region; }
			set { _Region = value; }
		}

		public Boolean IsUsageBased
		{
			get { return _IsUsageBased; }
			set { _IsUsageBased = value; }
		}



		public override bool MapData(System.Data.DataRow row)
		{
			return true;
		}
	}
}
