/*
 * Describes a mail domain with its type, server IP, owning organization, provider, server role,
 * status flags and audit ids, alongside paging and sorting fields used when lists of domains are
 * returned. MapData fills an instance from a DataRow by copying each column whose name matches a
 * property. Columns that are absent or null are skipped. Integer and boolean columns are parsed
 * from their text form, except the three paging counts, which are converted from the raw value.
 */
namespace BRARENEX.DAL.Entities
{
    #region References

    using BRARENEX.DAL.Core.Base;
    using System;
    using System.Data;

    #endregion

    public class ExchangeMailDomain: BusinessBaseObject
    {
        #region Properties

        /// <summary>
        /// Integer ids such as this one default to 0 and stay 0 when their column is missing or
        /// null, so after MapData a 0 cannot be told apart from an absent value.
        /// </summary>
        public int MailDomainId
        {
            get;
            set;
        }

        public string MailDomain
        {
            get; 
            set;
        }

        public int MailDomainTypeId
        {
            get;
            set;
        }

        public string MailDomainType
        {
            get;
            set;
        }

        public string MailServerIp
        {
            get;
            set;
        }

        public int OrganizationId
        {
            get;
            set;
        }

        public string OrganizationName
        {
            get;
            set;
        }

        public int ServerRoleId
        {
            get;
            set;
        }

        public int ProviderId
        {
            get;
            set;
        }

        public string Provider
        {
            get;
            set;
        }

        public int OwnerId
        {
            get;
            set;
        }

        public bool IsDisabled
        {
            get;
            set;
        }

        public int AddedBy
        {
            get; 
            set; 
        }
        
        public int ModifiedBy
        {
            get; 
            set; 
        }
        
        public int DeletedBy
        {
            get;
            set; 
        }

        /// <summary>
        /// Flag, SortBy and SortOrder are never read by MapData, so they hold only what callers
        /// assign.
        /// </summary>
        public string Flag
        {
            get;
            set; 
        }

        /// <summary>
        /// Holds sort column
        /// </summary>
        public string SortBy
        {
            get; 
            set;
        }

        /// <summary>
        /// Holds sort order
        /// </summary>
        public string SortOrder
        {
            get; 
            set;
        }

        /// <summary>
        /// This will hold the current page index.
        /// </summary>
        public int CurrentPage
        {
           get; 
           set; 
        }

        /// <summary>
        /// This will hold the page size of the list.
        /// </summary>
        public int PageSize
        {
           get; 
           set; 
        }

        /// <summary>
        /// This will hold the total records in list.
        /// </summary>
        public int TotalRecords
        {
           get;
           set;
        }

        public bool IsO365Maildomain
        {
            get;
            set;
        }
        
        public bool IsVerified
        {
            get;
            set;
        }
        
        public bool IsPrimary
        {
            get;
            set;
        }
        
        public string OrganizationMSOLId
        {
            get;
            set;
        }
        #endregion

        #region Constructor
        public ExchangeMailDomain()
        {

        }
        #endregion

        /// <summary>
        /// MapData does not fill these five strings either; callers set them directly.
        /// </summary>
        public string DomainEnabledBy { get; set; }
        public string DomainMxRecord { get; set; }
        public string DomainPrimaryName { get; set; }
        public string LoginUserName { get; set; }
        public string LoginUserPassword { get; set; }

        #region Methods

        /// <summary>
        /// A missing or DBNull column leaves the property at whatever value it already had, so one
        /// instance can be filled from result sets that carry only some of these columns. Contains
        /// is checked first because DataRow's string indexer throws ArgumentException for an
        /// unknown column name. The method always returns true: a value that cannot be converted
        /// surfaces as an exception, and properties assigned before that point stay set.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            // The paging counts use Convert.ToInt32 on the raw value, which accepts any numeric
            // column type: a decimal 20.0 becomes 20, and a fractional value is rounded rather
            // than rejected.
            if (row.Table.Columns.Contains("CurrentPage"))
            {
                if (row["CurrentPage"] != DBNull.Value)
                {
                    CurrentPage = Convert.ToInt32(row["CurrentPage"]);
                }
            }
            // PageSize is looked up by nameof, so renaming the property also changes the column it
            // reads.
            if (row.Table.Columns.Contains(nameof(PageSize)))
            {
                if (row[nameof(PageSize)] != DBNull.Value)
                {
                    PageSize = Convert.ToInt32(row[nameof(PageSize)]);
                }
            }
            if (row.Table.Columns.Contains("TotalRecords"))
            {
                if (row["TotalRecords"] != DBNull.Value)
                {
                    TotalRecords = Convert.ToInt32(row["TotalRecords"]);
                }
            }
            if (row.Table.Columns.Contains("MailDomainId"))
            {
                if (row["MailDomainId"] != DBNull.Value)
                {
                    // Ids go through int.Parse on the text form, so the value must print as a
                    // plain whole number: an int 42 gives "42" and parses, but a decimal 42.00
                    // prints "42.00" and throws FormatException.
                    MailDomainId = int.Parse(row["MailDomainId"].ToString());
                }
            }
            if (row.Table.Columns.Contains("MailDomain"))
            {
                if (row["MailDomain"] != DBNull.Value)
                {
                    MailDomain = row["MailDomain"].ToString();
                }
            }
            if (row.Table.Columns.Contains("MailDomainTypeId"))
            {
                if (row["MailDomainTypeId"] != DBNull.Value)
                {
                    MailDomainTypeId = int.Parse(row["MailDomainTypeId"].ToString());
                }
            }
            if (row.Table.Columns.Contains("MailDomainType"))
            {
                if (row["MailDomainType"] != DBNull.Value)
                {
                    MailDomainType = row["MailDomainType"].ToString();
                }
            }
            if (row.Table.Columns.Contains("MailServerIp"))
            {
                // Blank text is skipped as well as DBNull, so an empty MailServerIp column keeps
                // any earlier value instead of overwriting it with an empty string.
                if (row["MailServerIp"] != DBNull.Value && !string.IsNullOrEmpty(row["MailServerIp"].ToString()))
                {
                    MailServerIp = row["MailServerIp"].ToString();
                }
            }
            if (row.Table.Columns.Contains("OrganizationId"))
            {
                if (row["OrganizationId"] != DBNull.Value)
                {
                    OrganizationId = int.Parse(row["OrganizationId"].ToString());
                }
            }
            if (row.Table.Columns.Contains("OrganizationName"))
            {
                if (row["OrganizationName"] != DBNull.Value)
                {
                    OrganizationName = row["OrganizationName"].ToString();
                }
            }
            if (row.Table.Columns.Contains("ServerRoleId"))
            {
                if (row["ServerRoleId"] != DBNull.Value)
                {
                    ServerRoleId = int.Parse(row["ServerRoleId"].ToString());
                }
            }
            if (row.Table.Columns.Contains("ProviderId"))
            {
                if (row["ProviderId"] != DBNull.Value)
                {
                    ProviderId = int.Parse(row["ProviderId"].ToString());
                }
            }
            if (row.Table.Columns.Contains("Provider"))
            {
                if (row["Provider"] != DBNull.Value)
                {
                    Provider = row["Provider"].ToString();
                }
            }
            if (row.Table.Columns.Contains("OwnerId"))
            {
                if (row["OwnerId"] != DBNull.Value)
                {
                    OwnerId =  int.Parse(row["OwnerId"].ToString());
                }
            }
            if (row.Table.Columns.Contains("IsDisabled"))
            {
                if (row["IsDisabled"] != DBNull.Value)
                {
                    // bool.Parse accepts only "True" or "False" in any letter case: a bit column
                    // read as bool prints "True" and parses, while an integer 1 prints "1" and
                    // throws FormatException.
                    IsDisabled =bool.Parse(row["IsDisabled"].ToString());
                }
            }
            if (row.Table.Columns.Contains("AddedBy"))
            {
                if (row["AddedBy"] != DBNull.Value)
                {
                    AddedBy = int.Parse(row["AddedBy"].ToString());
                }
            }
            if (row.Table.Columns.Contains("ModifiedBy"))
            {
                if (row["ModifiedBy"] != DBNull.Value)
                {
                    ModifiedBy = int.Parse(row["ModifiedBy"].ToString());
                }
            }
            if (row.Table.Columns.Contains("DeletedBy"))
            {
                if (row["DeletedBy"] != DBNull.Value)
                {
                    DeletedBy = int.Parse(row["DeletedBy"].ToString());
                }
            }
            if (row.Table.Columns.Contains("IsO365Maildomain"))
            {
                if (row["IsO365Maildomain"] != DBNull.Value)
                {
                    IsO365Maildomain = bool.Parse(row["IsO365Maildomain"].ToString());
                }
            }
            if (row.Table.Columns.Contains("IsVerified"))
            {
                if (row["IsVerified"] != DBNull.Value)
                {
                    IsVerified = bool.Parse(row["IsVerified"].ToString());
                }
            }
            if (row.Table.Columns.Contains(nameof(IsPrimary)))
            {
                // The empty-string test keeps blank text away from bool.Parse, so an empty
                // IsPrimary value leaves the property unchanged.
                if (row[nameof(IsPrimary)] != DBNull.Value && !string.IsNullOrEmpty(row[nameof(IsPrimary)].ToString()))
                {
                    IsPrimary = bool.Parse(row["IsPrimary"].ToString());
                }
            }
            if (row.Table.Columns.Contains("OrganizationMSOLId"))
            {
                // As with MailServerIp, blank OrganizationMSOLId text is treated the same as a
                // missing value.
                if (row["OrganizationMSOLId"] != DBNull.Value && !string.IsNullOrEmpty(row["OrganizationMSOLId"].ToString()))
                {
                    OrganizationMSOLId = row["OrganizationMSOLId"].ToString();
                }
            }

            return true;
        }
        #endregion
    }
}
