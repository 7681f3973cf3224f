/*
 * Carries one disk-usage record as a serializable data contract: a user id, a usage amount, a
 * module name, a record id and a server role id. It declares no MapData override of its own,
 * unlike the other entities here, so its properties are filled by whatever sets them. Every member
 * has EmitDefaultValue set to false, so zero ids, a 0.0 quantity and a null ModuleName are omitted
 * when serialized.
 */
using System;
using BRARENEX.DAL.Core.Base;
using System.Runtime.Serialization;

namespace BRARENEX.DAL.Entities
{
[Serializable, DataContract]
public class DiskUsage : BusinessBaseObject
{        
	#region Variable Declarations
	private Int32 _UserId;
	/// <summary>
	/// Stored as a double, so fractional amounts such as 1.5 are kept.
	/// </summary>
	private double _UsageQuantity;
	private string _ModuleName;
	private Int32 _RecordId;
	private Int32 _ServerRoleId;
	#endregion
	#region Properties
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
	[DataMember(EmitDefaultValue=false)]
	public Int32 UserId
	{
	  get{return _UserId;}
	  set{_UserId = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "double")]
	[DataMember(EmitDefaultValue=false)]
	public double UsageQuantity
	{
	  get{return _UsageQuantity;}
	  set{_UsageQuantity = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
	[DataMember(EmitDefaultValue=false)]
	public string ModuleName
	{
	  get{return _ModuleName;}
	  set{_ModuleName = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
	[DataMember(EmitDefaultValue=false)]
	public Int32 RecordId
	{
	  get{return _RecordId;}
	  set{_RecordId = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
	[DataMember(EmitDefaultValue=false)]
	public Int32 ServerRoleId
	{
	  get{return _ServerRoleId;}
	  set{_ServerRoleId = value;}
	}
	#endregion
}
}
