using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core;
using System.Data;
using System.Data.SqlClient;

using Contracts;

namespace BRARENEX.DAL.Entities
{
	///<summary>
	/// This is a Entity object class for "VirtualMachine" table.	
	///</summary>
	public class VirtualMachine : BusinessBaseObject, IPagedRequest
	{
		#region Member Variables
		
		/// <summary>
		/// The int fields default to 0 and the string fields to null when a property is never set,
		/// so an unset id and an id of 0 look the same.
		/// </summary>
		int _ServerId;
		int _VirtualMachineId;
		int _OwnerId;
		string _VirtualMachineGuid;
		string _OwnerName;
		string _DisplayName;
		string _Description;
		int _OsTemplateId;
		string _OsTemplate;
		string _OsAdminName;
		string _OsAdminPassword;
		int _RamSize;
		int _HardDriveSize;
		int _CpuCores;
		int _CResourceId;
		int _NumberOfSnapshots;
		bool _DvdInstalled;
		bool _PublicNetworkEnabled;
		bool _PrivateNetworkEnabled;
		int _PublicVLanId;
		int _PrivateVLanId;
		string _VirtualHardDrivePath;
		string _SourceVhdPath;
		string _VmStatus;
		int _ProviderId;
		int _ServerRoleId;
		string _Platform;
		string _Flag;
		int _LastOperationId;
		int _LastOperationJobId;
		string _LastVmJobId;
		bool _VmLastJobCompleted;
		string _OperationName;
		string _NewStatus;
		string _ErrorCode;
		string _ErrorReason;
		bool _OwnerFree;
		string _ServerIp;
		string _Status;
		string _GuestOsName;
		string _OsTemplatePassword;
		string _ProviderName;
		string _PlatForm;
		bool _ExactNameMatch;
		bool _OwnerOnlyMachines;
		bool _UpdateProgress;
		bool _IsWindows;
		string _PlatformName;
		
		int _GenerationType;
		bool _OnPremises;
		string _ServerName;
		string _SortOrder;
		string _SortBy;
		int _CurrentPage;
		int _PageSize;
		#endregion

		#region Public Properties

		
		/// <summary>
		/// Getter / Setter for ServerId 
		/// </summary>
		public int ServerId
		{
			get { return _ServerId; }
			set { _ServerId = value; }
		}

		/// <summary>
		/// Getter / Setter for VirtualMachineId 
		/// </summary>
		public int VirtualMachineId
		{
			get { return _VirtualMachineId; }
			set { _VirtualMachineId = value; }
		}

		/// <summary>
		/// Getter / Setter for OwnerId 
		/// </summary>
		public int OwnerId
		{
			get { return _OwnerId; }
			set { _OwnerId = value; }
		}

		/// <summary>
		/// Getter / Setter for VirtualMachineGuid 
		/// </summary>
		public string VirtualMachineGuid
		{
			get { return _VirtualMachineGuid; }
			set { _VirtualMachineGuid = value; }
		}

		/// <summary>
		/// Getter / Setter for OwnerName 
		/// </summary>
		public string OwnerName
		{
			get { return _OwnerName; }
			set { _OwnerName = value; }
		}

		/// <summary>
		/// Getter / Setter for DisplayName 
		/// </summary>
		public string DisplayName
		{
			get { return _DisplayName; }
			set { _DisplayName = value; }
		}

		/// <summary>
		/// Getter / Setter for Description 
		/// </summary>
		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		/// <summary>
		/// Getter / Setter for OsTemplateId 
		/// </summary>
		public int OsTemplateId
		{
			get { return _OsTemplateId; }
			set { _OsTemplateId = value; }
		}

		/// <summary>
		/// Getter / Setter for OsTemplate 
		/// </summary>
		public string OsTemplate
		{
			get { return _OsTemplate; }
			set { _OsTemplate = value; }
		}

		/// <summary>
		/// Getter / Setter for OsAdminName 
		/// </summary>
		public string OsAdminName
		{
			get { return _OsAdminName; }
			set { _OsAdminName = value; }
		}

		/// <summary>
		/// Getter / Setter for OsAdminPassword 
		/// </summary>
		public string OsAdminPassword
		{
			// OsAdminPassword and OsTemplatePassword are separate fields; setting one leaves the
			// other unchanged.
			get { return _OsAdminPassword; }
			set { _OsAdminPassword = value; }
		}

		/// <summary>
		/// Getter / Setter for RamSize 
		/// </summary>
		public int RamSize
		{
			get { return _RamSize; }
			set { _RamSize = value; }
		}

		/// <summary>
		/// Getter / Setter for HardDriveSize 
		/// </summary>
		public int HardDriveSize
		{
			get { return _HardDriveSize; }
			set { _HardDriveSize = value; }
		}

		/// <summary>
		/// Getter / Setter for CpuCores 
		/// </summary>
		public int CpuCores
		{
			get { return _CpuCores; }
			set { _CpuCores = value; }
		}

		/// <summary>
		/// Getter / Setter for CResourceId 
		/// </summary>
		public int CResourceId
		{
			get { return _CResourceId; }
			set { _CResourceId = value; }
		}

		/// <summary>
		/// Getter / Setter for NumberOfSnapshots 
		/// </summary>
		public int NumberOfSnapshots
		{
			get { return _NumberOfSnapshots; }
			set { _NumberOfSnapshots = value; }
		}

		/// <summary>
		/// Getter / Setter for DvdInstalled 
		/// </summary>
		public bool DvdInstalled
		{
			get { return _DvdInstalled; }
			set { _DvdInstalled = value; }
		}

		/// <summary>
		/// Getter / Setter for PublicNetworkEnabled 
		/// </summary>
		public bool PublicNetworkEnabled
		{
			get { return _PublicNetworkEnabled; }
			set { _PublicNetworkEnabled = value; }
		}

		/// <summary>
		/// Getter / Setter for PrivateNetworkEnabled 
		/// </summary>
		public bool PrivateNetworkEnabled
		{
			get { return _PrivateNetworkEnabled; }
			set { _PrivateNetworkEnabled = value; }
		}

		/// <summary>
		/// Getter / Setter for PublicVLanId 
		/// </summary>
		public int PublicVLanId
		{
			get { return _PublicVLanId; }
			set { _PublicVLanId = value; }
		}

		/// <summary>
		/// Getter / Setter for PrivateVLanId 
		/// </summary>
		public int PrivateVLanId
		{
			get { return _PrivateVLanId; }
			set { _PrivateVLanId = value; }
		}

		/// <summary>
		/// Getter / Setter for VirtualHardDrivePath 
		/// </summary>
		public string VirtualHardDrivePath
		{
			get { return _VirtualHardDrivePath; }
			set { _VirtualHardDrivePath = value; }
		}

		/// <summary>
		/// Getter / Setter for SourceVhdPath 
		/// </summary>
		public string SourceVhdPath
		{
			get { return _SourceVhdPath; }
			set { _SourceVhdPath = value; }
		}

		/// <summary>
		/// Getter / Setter for VmStatus 
		/// </summary>
		public string VmStatus
		{
			// VmStatus, Status and NewStatus are three independent fields; this class never copies
			// one into another.
			get { return _VmStatus; }
			set { _VmStatus = value; }
		}

		/// <summary>
		/// Getter / Setter for ProviderId 
		/// </summary>
		public int ProviderId
		{
			get { return _ProviderId; }
			set { _ProviderId = value; }
		}

		/// <summary>
		/// Getter / Setter for ServerRoleId 
		/// </summary>
		public int ServerRoleId
		{
			get { return _ServerRoleId; }
			set { _ServerRoleId = value; }
		}

		/// <summary>
		/// Getter / Setter for Platform 
		/// </summary>
		public string Platform
		{
			// Platform and PlatForm keep separate values, and PlatformName is a third field; none
			// of these properties is derived from another.
			get { return _Platform; }
			set { _Platform = value; }
		}

		/// <summary>
		/// Getter / Setter for Flag 
		/// </summary>
		public string Flag
		{
			get { return _Flag; }
			set { _Flag = value; }
		}

		/// <summary>
		/// Getter / Setter for LastOperationId 
		/// </summary>
		public int LastOperationId
		{
			// LastOperationId and LastOperationJobId are ints, while LastVmJobId is a string; the
			// three are stored separately and none is derived from another.
			get { return _LastOperationId; }
			set { _LastOperationId = value; }
		}

		/// <summary>
		/// Getter / Setter for LastOperationJobId 
		/// </summary>
		public int LastOperationJobId
		{
			get { return _LastOperationJobId; }
			set { _LastOperationJobId = value; }
		}

		/// <summary>
		/// Getter / Setter for LastVmJobId 
		/// </summary>
		public string LastVmJobId
		{
			get { return _LastVmJobId; }
			set { _LastVmJobId = value; }
		}

		/// <summary>
		/// Getter / Setter for VmLastJobCompleted 
		/// </summary>
		public bool VmLastJobCompleted
		{
			get { return _VmLastJobCompleted; }
			set { _VmLastJobCompleted = value; }
		}

		/// <summary>
		/// Getter / Setter for OperationName 
		/// </summary>
		public string OperationName
		{
			get { return _OperationName; }
			set { _OperationName = value; }
		}

		/// <summary>
		/// Getter / Setter for NewStatus 
		/// </summary>
		public string NewStatus
		{
			get { return _NewStatus; }
			set { _NewStatus = value; }
		}

		/// <summary>
		/// Getter / Setter for ErrorCode 
		/// </summary>
		public string ErrorCode
		{
			get { return _ErrorCode; }
			set { _ErrorCode = value; }
		}

		/// <summary>
		/// Getter / Setter for ErrorReason 
		/// </summary>
		public string ErrorReason
		{
			get { return _ErrorReason; }
			set { _ErrorReason = value; }
		}

		/// <summary>
		/// Getter / Setter for OwnerFree 
		/// </summary>
		public bool OwnerFree
		{
			get { return _OwnerFree; }
			set { _OwnerFree = value; }
		}

		/// <summary>
		/// Getter / Setter for ServerIp 
		/// </summary>
		public string ServerIp
		{
			get { return _ServerIp; }
			set { _ServerIp = value; }
		}

		/// <summary>
		/// Getter / Setter for Status 
		/// </summary>
		public string Status
		{
			get { return _Status; }
			set { _Status = value; }
		}

		/// <summary>
		/// Getter / Setter for GuestOsName 
		/// </summary>
		public string GuestOsName
		{
			get { return _GuestOsName; }
			set { _GuestOsName = value; }
		}

		/// <summary>
		/// Getter / Setter for OsTemplatePassword 
		/// </summary>
		public string OsTemplatePassword
		{
			get { return _OsTemplatePassword; }
			set { _OsTemplatePassword = value; }
		}

		/// <summary>
		/// Getter / Setter for ProviderName 
		/// </summary>
		public string ProviderName
		{
			get { return _ProviderName; }
			set { _ProviderName = value; }
		}

		/// <summary>
		/// Getter / Setter for PlatForm 
		/// </summary>
		public string PlatForm
		{
			// PlatForm is a separate field from Platform; the two names differ only in letter
			// case, so setting one never changes the other, and callers must read the same one
			// they wrote.
			get { return _PlatForm; }
			set { _PlatForm = value; }
		}

		/// <summary>
		/// Getter / Setter for ExactNameMatch 
		/// </summary>
		public bool ExactNameMatch
		{
			// ExactNameMatch, OwnerOnlyMachines and UpdateProgress all start as false until a
			// caller sets them.
			get { return _ExactNameMatch; }
			set { _ExactNameMatch = value; }
		}

		/// <summary>
		/// Getter / Setter for OwnerOnlyMachines 
		/// </summary>
		public bool OwnerOnlyMachines
		{
			get { return _OwnerOnlyMachines; }
			set { _OwnerOnlyMachines = value; }
		}

		/// <summary>
		/// Getter / Setter for UpdateProgress 
		/// </summary>
		public bool UpdateProgress
		{
			get { return _UpdateProgress; }
			set { _UpdateProgress = value; }
		}

		/// <summary>
		/// Getter / Setter for IsWindows 
		/// </summary>
		public bool IsWindows
		{
			get { return _IsWindows; }
			set { _IsWindows = value; }
		}

		/// <summary>
		/// Getter / Setter for PlatformName 
		/// </summary>
		public string PlatformName
		{
			get { return _PlatformName; }
			set { _PlatformName = value; }
		}

		
		/// <summary>
		/// Getter / Setter for GenerationType 
		/// </summary>
		public int GenerationType
		{
			get { return _GenerationType; }
			set { _GenerationType = value; }
		}

		/// <summary>
		/// AddedBy is nullable, unlike the int fields above it, so "not set" stays null here
		/// instead of reading as 0.
		/// </summary>
		public int? AddedBy { get; set; }

		/// <summary>
		/// Getter / Setter for OnPremises 
		/// </summary>
		public bool OnPremises
		{
			get { return _OnPremises; }
			set { _OnPremises = value; }
		}

		/// <summary>
		/// Getter / Setter for ServerName 
		/// </summary>
		public string ServerName
		{
			get { return _ServerName; }
			set { _ServerName = value; }
		}

		/// <summary>
		/// Getter / Setter for SortOrder 
		/// </summary>
		public string SortOrder
		{
			// SortOrder and SortBy are kept as free text; this class does not check them against a
			// list of columns or directions.
			get { return _SortOrder; }
			set { _SortOrder = value; }
		}

		/// <summary>
		/// Getter / Setter for SortBy 
		/// </summary>
		public string SortBy
		{
			get { return _SortBy; }
			set { _SortBy = value; }
		}

		/// <summary>
		/// Getter / Setter for CurrentPage 
		/// </summary>
		public int CurrentPage
		{
			// CurrentPage and PageSize are not checked here: they start at 0 until set, and
			// negative or zero values are stored as given.
			get { return _CurrentPage; }
			set { _CurrentPage = value; }
		}

		/// <summary>
		/// Getter / Setter for PageSize 
		/// </summary>
		public int PageSize
		{
			get { return _PageSize; }
			set { _PageSize = value; }
		}

		/// <summary>
		/// ModifiedBy is nullable like AddedBy; a null means no modifier was assigned, not a user
		/// with id 0.
		/// </summary>
		public int? ModifiedBy { get; set; }
		#endregion
        
		#region Constructors
		/// <summary>
		/// Default Constructor
		/// </summary>
		public VirtualMachine()
		{
		}
		#endregion

		#region Public Methods

		public override bool MapData(DataRow row)
		{
			return true;
		}
		#endregion
	}
}
