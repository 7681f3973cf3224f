using System.Data;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;
using System.Web;

namespace BRARENEX.DAL.Entities
{
    /// This class is used to map the DynamicReports table's rows with properties 
    public class DynamicReports : BusinessBaseObject
    {
        #region public properties 

        public int UserId { get; set; }
        public int GroupId { get; set; }
        public int DynamicReportId { get; set; }
        public string DynamicReportName { get; set; }
        public string SystemName { get; set; }
        public string Description { get; set; }
        public string AllowedUserRoles { get; set; }
        public bool AllowFilters { get; set; }


        #endregion
        /// <summary>
        /// This method maps the data rows with the property.
        /// </summary>
        /// <param name="row">a single row of the DynamicReports table</param>
        /// <returns>Returns true if row is mapped successfully</returns>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}



namespace BRARENEX.DAL.Entities
{
    /// This class is used to map the DynamicReportsColumns table's rows with properties 
    public class DynamicReportsColumn : BusinessBaseObject
    {
        #region public properties 

        /// <summary>
        /// ColoumnId keeps its spelling, since callers bind to this exact property name.
        /// </summary>
        public int ColoumnId { get; set; }
        public int UserId { get; set; }
        public int DynamicReportId { get; set; }
        public string ColumnName { get; set; }
        public string DisplayName { get; set; }
        public string ColumnAlias { get; set; }
        public string ColumnType { get; set; }
        public bool AllowSearch { get; set; }
        public bool ShowOnReport { get; set; }


        #endregion
        /// <summary>
        /// This method maps the data rows with the property.
        /// </summary>
        /// <param name="row">a single row of the DynamicReportsColumns table</param>
        /// <returns>Returns true if row is mapped successfully</returns>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}



namespace BRARENEX.DAL.Entities
{
    /// This class is used to map the LineUri table's rows with properties 
    public class LineUri : BusinessBaseObject
    {
        #region public properties 

        public int LineURIId { get; set; }
        public string LineURI { get; set; }
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        /// <summary>
        /// AssignedTo, AddedBy, ModifiedBy and DeletedBy are plain ints, so 0 stands both for an
        /// unset value and for a real id of 0.
        /// </summary>
        public int AssignedTo { get; set; }
        /// <summary>
        /// IsUsed and NotUsed are separate fields; setting one never changes the other.
        /// </summary>
        public bool IsUsed { get; set; }
        public bool IsDeleted { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int DeletedBy { get; set; }
        /// <summary>
        /// AssignedToUserName is a display value that goes with the AssignedTo id; the class does
        /// not keep the two in step.
        /// </summary>
        public string AssignedToUserName { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Flag is a free string; no set of allowed values is fixed in this class.
        /// </summary>
        public string Flag { get; set; }
        public string ServerIp { get; set; }
        public string ServerName { get; set; }
        public bool NotUsed { get; set; }
        /// <summary>
        /// SortOrder, SortBy, CurrentPage and PageSize carry listing options for a query, not
        /// stored line number data; both ints default to 0 and both strings to null when not set.
        /// </summary>
        public string SortOrder { get; set; }
        public string SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }


        #endregion
        /// <summary>
        /// This method maps the data rows with the property.
        /// </summary>
        /// <param name="row">a single row of the LineUri table</param>
        /// <returns>Returns true if row is mapped successfully</returns>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
