/*
 * Quota helpers that take allocated, sold and used quantities; both methods return null whatever
 * numbers they are given.
 */
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Common.Helpers
{
    public static class PlanQuotaHelper
    {
        public static string GetRemainingQty(int alloQty, int soldQty, int usedQty)
        {

            return null;
        }
        public static string GetSoldQty(int soldQty, int usedQty)
        {
            return null;
        }

        
    }
}
