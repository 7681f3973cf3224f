using System;
using BRARENEX.Web.Models.KeyValuePairVerification;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Grids of the panel's lists, and casts of the values a page keeps.
    /// </summary>
    public static class GridExtensions
    {
        /// <summary>
        /// The key pairs as a grid (name and provider) with a link on each.
        /// </summary>
        public static GridModel AsGridModel(this KeyValuesPairVerificationModel keyPairs, string postbackUrl, DisplayLink link)
        {
            var grid = new GridModel
            {
                Columns = new System.Collections.Generic.List<GridColumns>
                {
                    new GridColumns { ColName = "KeyValuePairName", DisplayName = "Name" },
                    new GridColumns { ColName = "ProviderName", DisplayName = "Provider" }
                },
                Data = new System.Collections.Generic.List<object>(keyPairs?.KeyValuePairs ?? new System.Collections.Generic.List<KeyValuePairVerificationModel>()),
                TotalCount = keyPairs?.TotalRecords ?? 0
            };
            return grid.AsGridModel(postbackUrl, link);
        }

        /// <summary>
        /// The value as T (converted where it is of another type).
        /// </summary>
        public static T CastTo<T>(this object value)
        {
            return value is T typed ? typed : (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
