/*
 * Represents one named configuration variable of a gateway, serializable as a data contract and
 * loadable from a DataRow through MapData. MapData reads all nine columns by name and stores them
 * in the backing fields. It turns DBNull into 0 for the integer ids and into string.Empty for the
 * text columns. Default-valued members, such as a zero OwnerId or a false IsPost, are omitted when
 * the object is serialized.
 */
using System;
using BRARENEX.DAL.Core.Base;
using System.Data;
using System.Runtime.Serialization;

namespace BRARENEX.DAL.Entities
{
[Serializable, DataContract]
public class GatewayConfigVariable : BusinessBaseObject
{        
	#region Variable Declarations
	private Int32 _GatewayConfigVariableId;
	private Int32 _GatewayId;
	private string _VariableName;
	private string _VariableDescription;
	/// <summary>
	/// IsFixed and IsPost are plain Booleans with EmitDefaultValue false, so a false value is not
	/// written and a serialized copy reads back false whether it was sent or not.
	/// </summary>
	private Boolean _IsFixed;
	private Boolean _IsPost;
	/// <summary>
	/// Kept as text whatever the variable holds. A DBNull value is read back as string.Empty, so
	/// after MapData an empty value and a null column look the same.
	/// </summary>
	private string _VariableValue;
	private string _HelpText;
	private Int32 _OwnerId;
	#endregion
	#region Properties
	
	[DataMember(EmitDefaultValue=false)]
	public Int32 GatewayConfigVariableId
	{
	  get{return _GatewayConfigVariableId;}
	  set{_GatewayConfigVariableId = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
	[DataMember(EmitDefaultValue=false)]
	public Int32 GatewayId
	{
	  get{return _GatewayId;}
	  set{_GatewayId = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
	[DataMember(EmitDefaultValue=false)]
	public string VariableName
	{
	  get{return _VariableName;}
	  set{_VariableName = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
	[DataMember(EmitDefaultValue=false)]
	public string VariableDescription
	{
	  get{return _VariableDescription;}
	  set{_VariableDescription = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
	[DataMember(EmitDefaultValue=false)]
	public Boolean IsFixed
	{
	  get{return _IsFixed;}
	  set{_IsFixed = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
	[DataMember(EmitDefaultValue=false)]
	public Boolean IsPost
	{
	  get{return _IsPost;}
	  set{_IsPost = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
	[DataMember(EmitDefaultValue=false)]
	public string VariableValue
	{
	  get{return _VariableValue;}
	  set{_VariableValue = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
	[DataMember(EmitDefaultValue=false)]
	public string HelpText
	{
	  get{return _HelpText;}
	  set{_HelpText = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
	[DataMember(EmitDefaultValue=false)]
	public Int32 OwnerId
	{
	  get{return _OwnerId;}
	  set{_OwnerId = value;}
	}
	#endregion
        /// <summary>
        /// Fills every field from the row and returns true on each path. A missing column makes the
        /// indexer throw before later fields are set, and the ones already assigned keep their new
        /// values.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            this._GatewayConfigVariableId= row["GatewayConfigVariableId"] == DBNull.Value?0:Convert.ToInt32(row["GatewayConfigVariableId"]);
            this._GatewayId= row["GatewayId"] == DBNull.Value?0:Convert.ToInt32(row["GatewayId"]);
            this._VariableName= row["VariableName"] == DBNull.Value? string.Empty:row["VariableName"].ToString();
            this._VariableDescription= row["VariableDescription"] == DBNull.Value? string.Empty:row["VariableDescription"].ToString();
            // These two columns have no DBNull branch, so the row must supply a value
            // Convert.ToBoolean accepts, such as 0, 1 or "False".
            this._IsFixed= Convert.ToBoolean(row["IsFixed"]);
            this._IsPost= Convert.ToBoolean(row["IsPost"]);
            this._VariableValue= row["VariableValue"] == DBNull.Value? string.Empty:row["VariableValue"].ToString();
            this._HelpText= row["HelpText"] == DBNull.Value? string.Empty:row["HelpText"].ToString();
            this._OwnerId= row["OwnerId"] == DBNull.Value?0:Convert.ToInt32(row["OwnerId"]);
            return true;
        }
}
}
