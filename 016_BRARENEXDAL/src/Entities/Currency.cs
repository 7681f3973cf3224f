/*
 * Holds one currency record that can be serialized as a data contract and also carries the paging
 * and sorting inputs of a paged request. MapData fills the record fields from a DataRow whose
 * columns are named after the properties. The sort and page members are never read from the row
 * and keep whatever the caller set. Members at their default value are left out when serialized,
 * so a zero id, a false IsDeleted or a null IsActivated does not appear in the output.
 */
using System;
using BRARENEX.DAL.Core.Base;
using System.Data;
using System.Runtime.Serialization;

namespace BRARENEX.DAL.Entities
{
[Serializable, DataContract]
public class Currency : BusinessBaseObject, Contracts.IPagedRequest
{        
	#region Variable Declarations
	private Int32 _CurrencyId;
	private string _CurrencyCode;
	private string _CurrencyName;
	private string _DisplaySymbol;
	private Boolean _IsDeleted;
	/// <summary>
	/// Three-state value: null when the column held DBNull, and then omitted on serialization. An
	/// explicit false is still emitted, because false is not the default of a nullable Boolean.
	/// </summary>
	private Nullable<Boolean> _IsActivated;
	/// <summary>
	/// SortOrder, SortBy, CurrentPage and PageSize are set by whoever builds a paged request;
	/// MapData leaves them untouched.
	/// </summary>
	private string _SortOrder;
	private string _SortBy;
	#endregion
	#region Properties
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
	[DataMember(EmitDefaultValue=false)]
	public Int32 CurrencyId
	{
	  get{return _CurrencyId;}
	  set{_CurrencyId = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
	[DataMember(EmitDefaultValue=false)]
	public string CurrencyCode
	{
	  get{return _CurrencyCode;}
	  set{_CurrencyCode = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
	[DataMember(EmitDefaultValue=false)]
	public string CurrencyName
	{
	  get{return _CurrencyName;}
	  set{_CurrencyName = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
	[DataMember(EmitDefaultValue=false)]
	public string DisplaySymbol
	{
	  get{return _DisplaySymbol;}
	  set{_DisplaySymbol = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
	[DataMember(EmitDefaultValue=false)]
	public Boolean IsDeleted
	{
	  get{return _IsDeleted;}
	  set{_IsDeleted = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool?")]
	[DataMember(EmitDefaultValue=false)]
	public Nullable<Boolean> IsActivated
	{
	  get{return _IsActivated;}
	  set{_IsActivated = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
	[DataMember(EmitDefaultValue=false)]
	public string SortOrder
	{
	  get{return _SortOrder;}
	  set{_SortOrder = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
	[DataMember(EmitDefaultValue=false)]
	public string SortBy
	{
	  get{return _SortBy;}
	  set{_SortBy = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
	[DataMember(EmitDefaultValue=false)]
	public int CurrentPage { get; set; }
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
	[DataMember(EmitDefaultValue=false)]
	public int PageSize { get; set; }
	#endregion
        /// <summary>
        /// Writes the backing fields directly, so any setter logic is skipped, and returns true on
        /// every path. Each named column must exist in the row's table or the indexer throws,
        /// leaving the fields assigned before it already changed.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            this._CurrencyId= row["CurrencyId"] == DBNull.Value?0:Convert.ToInt32(row["CurrencyId"]);
            // Null text columns become string.Empty rather than null, so after mapping an empty
            // code and a missing one look the same.
            this._CurrencyCode= row["CurrencyCode"] == DBNull.Value? string.Empty:row["CurrencyCode"].ToString();
            this._CurrencyName= row["CurrencyName"] == DBNull.Value? string.Empty:row["CurrencyName"].ToString();
            this._DisplaySymbol= row["DisplaySymbol"] == DBNull.Value? string.Empty:row["DisplaySymbol"].ToString();
            // Unlike the other columns, this one has no DBNull branch, so the row must hold a
            // value Convert.ToBoolean accepts, such as a bit, 1 or the text "True".
            this._IsDeleted= Convert.ToBoolean(row["IsDeleted"]);
            this._IsActivated= row["IsActivated"] == DBNull.Value?(bool?)null:Convert.ToBoolean(row["IsActivated"]);
            return true;
        }
}
}
