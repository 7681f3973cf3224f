/*
 * Carries one queue record as a business object, shaped the same way as SkypeGroup but with
 * queue-named id, name and identity columns. Its MapData override copies thirteen named columns of
 * a DataRow into properties through TypeConverter, then passes the row to MapCustomData for
 * anything another part of the partial class maps. Of the eighteen properties, Flag, SortOrder,
 * SortBy, CurrentPage and PageSize are not touched by MapData, so their values come only from
 * direct assignment.
 */
using System.Data;
using BRARENEX.DAL.Core.Base;
namespace BRARENEX.DAL.Entities
{
    public partial class SkypeQueue : BusinessBaseObject
    {
    	/// <summary>
    	/// Each property is a plain get/set over its field; nothing is validated or derived.
    	/// </summary>
    	private int responseQueueId;
    
    	public int ResponseQueueId
    	{ 
    		get { return responseQueueId; }
    		 set { responseQueueId = value; }
    	}
    	private string responseQueueName;
    
    	public string ResponseQueueName
    	{ 
    		get { return responseQueueName; }
    		 set { responseQueueName = value; }
    	}
    	private int organizationId;
    
    	public int OrganizationId
    	{ 
    		get { return organizationId; }
    		 set { organizationId = value; }
    	}
    	private string organizationName;
    
    	public string OrganizationName
    	{ 
    		get { return organizationName; }
    		 set { organizationName = value; }
    	}
    	private int serverRoleId;
    
    	public int ServerRoleId
    	{ 
    		get { return serverRoleId; }
    		 set { serverRoleId = value; }
    	}
    	private bool isDisabled;
    
    	public bool IsDisabled
    	{ 
    		get { return isDisabled; }
    		 set { isDisabled = value; }
    	}
    	private bool isDeleted;
    
    	public bool IsDeleted
    	{ 
    		get { return isDeleted; }
    		 set { isDeleted = value; }
    	}
    	private string queueIdentity;
    
    	public string QueueIdentity
    	{ 
    		get { return queueIdentity; }
    		 set { queueIdentity = value; }
    	}
    	private string description;
    
    	public string Description
    	{ 
    		get { return description; }
    		 set { description = value; }
    	}
    	private int ownerId;
    
    	public int OwnerId
    	{ 
    		get { return ownerId; }
    		 set { ownerId = value; }
    	}
    	private int addedBy;
    
    	public int AddedBy
    	{ 
    		get { return addedBy; }
    		 set { addedBy = value; }
    	}
    	private int modifiedBy;
    
    	public int ModifiedBy
    	{ 
    		get { return modifiedBy; }
    		 set { modifiedBy = value; }
    	}
    	private int deletedBy;
    
    	public int DeletedBy
    	{ 
    		get { return deletedBy; }
    		 set { deletedBy = value; }
    	}
    	/// <summary>
    	/// Not set from the row. A SkypeQueue built by MapData keeps null here, as in SortOrder and
    	/// SortBy, and 0 in CurrentPage and PageSize, unless code sets them.
    	/// </summary>
    	private string flag;
    
    	public string Flag
    	{ 
    		get { return flag; }
    		 set { flag = value; }
    	}
    	private string sortOrder;
    
    	public string SortOrder
    	{ 
    		get { return sortOrder; }
    		 set { sortOrder = value; }
    	}
    	private string sortBy;
    
    	public string SortBy
    	{ 
    		get { return sortBy; }
    		 set { sortBy = value; }
    	}
    	private int currentPage;
    
    	public int CurrentPage
    	{ 
    		get { return currentPage; }
    		 set { currentPage = value; }
    	}
    	private int pageSize;
    
    	public int PageSize
    	{ 
    		get { return pageSize; }
    		 set { pageSize = value; }
    	}
    
    	#region Constructors
    
    	/// <summary>
    	/// Constructor
    	/// </summary>
    	public SkypeQueue()
    	{
    		
    	}
    
    	#endregion
    
    	#region MapData
    
    	/// <summary>
    	/// Maps a Row to the properties.
    	/// </summary>
    	/// <param name="row"></param>
    	/// <returns></returns>
    	public override bool MapData(DataRow row)
    	{
    		// Column names must match exactly, ResponseQueueId and QueueIdentity rather than the
    		// group names. A row produced for SkypeGroup would throw at the first lookup here.
    		this.ResponseQueueId = TypeConverter.ObjectToInt(row["ResponseQueueId"]);
    		this.ResponseQueueName = TypeConverter.ObjectToString(row["ResponseQueueName"]);
    		this.OrganizationId = TypeConverter.ObjectToInt(row["OrganizationId"]);
    		this.OrganizationName = TypeConverter.ObjectToString(row["OrganizationName"]);
    		this.ServerRoleId = TypeConverter.ObjectToInt(row["ServerRoleId"]);
    		// IsDisabled and IsDeleted are separate columns mapped independently. A row may set
    		// either, both or neither, and nothing here combines them.
    		this.IsDisabled = TypeConverter.ObjectToBool(row["IsDisabled"]);
    		this.IsDeleted = TypeConverter.ObjectToBool(row["IsDeleted"]);
    		// The queue's identity string is copied as is; MapData does not parse or check it.
    		this.QueueIdentity = TypeConverter.ObjectToString(row["QueueIdentity"]);
    		this.Description = TypeConverter.ObjectToString(row["Description"]);
    		this.OwnerId = TypeConverter.ObjectToInt(row["OwnerId"]);
    		this.AddedBy = TypeConverter.ObjectToInt(row["AddedBy"]);
    		this.ModifiedBy = TypeConverter.ObjectToInt(row["ModifiedBy"]);
    		this.DeletedBy = TypeConverter.ObjectToInt(row["DeletedBy"]);
    		// Called only after all standard fields are assigned. Custom mapping can therefore
    		// rely on, or replace, values such as ResponseQueueId. If no implementation exists,
    		// the call has no effect.
    		MapCustomData(row);
    		// True is the only value returned. Callers cannot use the result to tell a partial
    		// mapping apart; failures arrive as exceptions from the lookups or conversions.
    		return true;
    	}
    
    	#endregion

        /// <summary>
        /// Maps the columns the hand-written part of the class adds; runs at the end of MapData.
        /// </summary>
        partial void MapCustomData(DataRow row);
    }
}
