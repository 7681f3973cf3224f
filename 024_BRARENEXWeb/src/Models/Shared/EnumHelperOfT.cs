using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// The values of an enum, in their order.
    /// </summary>
    public static class EnumHelper<T> where T : struct
    {
        public static IEnumerable<T> GetValues()
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }
    }
}
