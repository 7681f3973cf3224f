/*
 * Holds a user's billing configuration as a serializable data contract: it pairs a user with a
 * billing configuration id and carries durations, limits and switches. MapData copies fourteen
 * columns from a DataRow into the backing fields and returns true. Integer ids and text map DBNull
 * to 0 and string.Empty, the five nullable counts map DBNull to null, and the two decimals map
 * DBNull to 0. Members at their default value are omitted when serialized, so null durations, a
 * zero CreditLimit or false switches do not appear in the output.
 */
using System;
using BRARENEX.DAL.Core.Base;
using System.Data;
using System.Runtime.Serialization;

namespace BRARENEX.DAL.Entities
{
[Serializable, DataContract]
public class UserBillingConfig : BusinessBaseObject
{        
	#region Variable Declarations
	private Int32 _UserConfigId;
	private Int32 _BillingConfigId;
	private Int32 _UserId;
	private string _UserName;
	/// <summary>
	/// These five nullable counts stay null when the column is DBNull, so an unset value remains
	/// distinct from 0. A 0 is still emitted on serialization, because 0 is not the default of a
	/// nullable int.
	/// </summary>
	private Nullable<Int32> _GracePeriodDuration;
	private Nullable<Int32> _AccessLockDuration;
	private Nullable<Int32> _DeleteUserDuration;
	private Nullable<Int32> _SuspendAfter;
	private Nullable<Int32> _UsagePercentage;
	private Boolean _AutoBilling;
	private Boolean _InvoiceEnabled;
	/// <summary>
	/// Plain decimals: a DBNull column and a stored 0 both end up as 0 here, and both are then left
	/// out of the serialized output.
	/// </summary>
	private decimal _CreditLimit;
	private decimal _DefaultDiscount;
	private string _Flag;
	#endregion
	#region Properties
	
	[DataMember(EmitDefaultValue=false)]
	public Int32 UserConfigId
	{
	  get{return _UserConfigId;}
	  set{_UserConfigId = value;}
	}
	
	[DataMember(EmitDefaultValue=false)]
	public Int32 BillingConfigId
	{
	  get{return _BillingConfigId;}
	  set{_BillingConfigId = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
	[DataMember(EmitDefaultValue=false)]
	public Int32 UserId
	{
	  get{return _UserId;}
	  set{_UserId = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
	[DataMember(EmitDefaultValue=false)]
	public string UserName
	{
	  get{return _UserName;}
	  set{_UserName = value;}
	}
	
	[DataMember(EmitDefaultValue=false)]
	public Nullable<Int32> GracePeriodDuration
	{
	  get{return _GracePeriodDuration;}
	  set{_GracePeriodDuration = value;}
	}
	
	[DataMember(EmitDefaultValue=false)]
	public Nullable<Int32> AccessLockDuration
	{
	  get{return _AccessLockDuration;}
	  set{_AccessLockDuration = value;}
	}
	
	[DataMember(EmitDefaultValue=false)]
	public Nullable<Int32> DeleteUserDuration
	{
	  get{return _DeleteUserDuration;}
	  set{_DeleteUserDuration = value;}
	}
	
	[DataMember(EmitDefaultValue=false)]
	public Nullable<Int32> SuspendAfter
	{
	  get{return _SuspendAfter;}
	  set{_SuspendAfter = value;}
	}
	
	[DataMember(EmitDefaultValue=false)]
	public Nullable<Int32> UsagePercentage
	{
	  get{return _UsagePercentage;}
	  set{_UsagePercentage = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
	[DataMember(EmitDefaultValue=false)]
	public Boolean AutoBilling
	{
	  get{return _AutoBilling;}
	  set{_AutoBilling = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
	[DataMember(EmitDefaultValue=false)]
	public Boolean InvoiceEnabled
	{
	  get{return _InvoiceEnabled;}
	  set{_InvoiceEnabled = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "decimal")]
	[DataMember(EmitDefaultValue=false)]
	public decimal CreditLimit
	{
	  get{return _CreditLimit;}
	  set{_CreditLimit = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "decimal")]
	[DataMember(EmitDefaultValue=false)]
	public decimal DefaultDiscount
	{
	  get{return _DefaultDiscount;}
	  set{_DefaultDiscount = value;}
	}
	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
	[DataMember(EmitDefaultValue=false)]
	public string Flag
	{
	  get{return _Flag;}
	  set{_Flag = value;}
	}
	#endregion
        /// <summary>
        /// Each column must exist in the row's table. Otherwise the indexer throws, and the fields
        /// assigned before it keep their new values.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            this._UserConfigId= row["UserConfigId"] == DBNull.Value?0:Convert.ToInt32(row["UserConfigId"]);
            this._BillingConfigId= row["BillingConfigId"] == DBNull.Value?0:Convert.ToInt32(row["BillingConfigId"]);
            this._UserId= row["UserId"] == DBNull.Value?0:Convert.ToInt32(row["UserId"]);
            this._UserName= row["UserName"] == DBNull.Value? string.Empty:row["UserName"].ToString();
            // Convert.ToInt32 rounds a fractional value to the nearest even integer at .5, so 2.5
            // becomes 2 and 3.5 becomes 4. It throws on values outside the Int32 range.
            this._GracePeriodDuration= row["GracePeriodDuration"] == DBNull.Value?(int?)null:Convert.ToInt32(row["GracePeriodDuration"]);
            this._AccessLockDuration= row["AccessLockDuration"] == DBNull.Value?(int?)null:Convert.ToInt32(row["AccessLockDuration"]);
            this._DeleteUserDuration= row["DeleteUserDuration"] == DBNull.Value?(int?)null:Convert.ToInt32(row["DeleteUserDuration"]);
            this._SuspendAfter= row["SuspendAfter"] == DBNull.Value?(int?)null:Convert.ToInt32(row["SuspendAfter"]);
            this._UsagePercentage= row["UsagePercentage"] == DBNull.Value?(int?)null:Convert.ToInt32(row["UsagePercentage"]);
            // AutoBilling and InvoiceEnabled have no DBNull branch, so the row must hold a value
            // Convert.ToBoolean accepts.
            this._AutoBilling= Convert.ToBoolean(row["AutoBilling"]);
            this._InvoiceEnabled= Convert.ToBoolean(row["InvoiceEnabled"]);
            // The (decimal)0 cast gives both branches of the conditional the type decimal.
            this._CreditLimit= row["CreditLimit"] == DBNull.Value?(decimal)0:Convert.ToDecimal(row["CreditLimit"]);
            this._DefaultDiscount= row["DefaultDiscount"] == DBNull.Value?(decimal)0:Convert.ToDecimal(row["DefaultDiscount"]);
            this._Flag= row["Flag"] == DBNull.Value? string.Empty:row["Flag"].ToString();
            return true;
        }
}
}
