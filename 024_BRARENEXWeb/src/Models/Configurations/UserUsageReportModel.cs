/*
 * Defines a per-user usage row and a paged container of such rows. The row keeps raw allocated and
 * used amounts as doubles and builds display text in two read-only properties that divide by 1024
 * once for MB and twice for GB, truncating at each step. The container adds the row list and a
 * total count to PaginationModel.
 */
namespace BRARENEX.Web.Models.Configurations
{
    using System.Collections.Generic;

    using static BRARENEX.Web.Common.Localizer;
    using BRARENEX.Web.Models.Shared;

    public class UserUsageReportModel
    {
        #region Fields
        private CaptionDelegate Caption { get; set; }

        #endregion

        #region Properites

        public int UserId { get; set; }


        public string UserName { get; set; }


        public double TotalAllocated { get; set; }


        public double TotalUsed { get; set; }


        #endregion



        public string TotalAllocatedText
        {
            get
            {
                string stringVal;
                // Zero allocation returns a localized string from the client-msgs group instead of
                // "0 MB"; TotalUsedText has no such check.
                if (TotalAllocated == 0)
                {
                    return T("client-msgs", "JS146");
                }

                // The cast binds before the division, so the double is truncated to int and then
                // divided as integers: 1536000 gives 1500, which is at least 1024, so 1500 / 1024
                // = 1 and the text is "1 GB"; 512000 gives "500 MB".
                int intTotalAllocated = (int)TotalAllocated / 1024;
                if (intTotalAllocated >= 1024)
                {
                    stringVal = (intTotalAllocated / 1024).ToString() + " GB";
                }
                else
                {
                    stringVal = intTotalAllocated.ToString() + " MB";
                }

                return stringVal;
            }
        }

        public string TotalUsedText
        {
            get
            {
                string stringVal;

                // Same arithmetic as TotalAllocatedText, so 0 yields "0 MB" and any value under
                // 1024 also gives "0 MB", e.g. 1000 / 1024 = 0.
                int intTotalUsed = (int)TotalUsed / 1024;
                if (intTotalUsed >= 1024)
                {
                    stringVal = (intTotalUsed / 1024).ToString() + " GB";
                }
                else
                {
                    stringVal = intTotalUsed.ToString() + " MB";
                }

                return stringVal;
            }
        }
       
    }

    public class UsersUsageReportModel : PaginationModel
    {
        #region Fields
        #endregion

        #region Constructors

        public UsersUsageReportModel()
        {
        }

        #endregion

        #region Properites

        /// <summary>
        /// UsersList holds the rows of the current page, while TotalRecords is a separate count
        /// that is not derived from the list.
        /// </summary>
        public IList<UserUsageReportModel> UsersList { get; set; }


        public int TotalRecords { get; set; }


        #endregion
    }

}
