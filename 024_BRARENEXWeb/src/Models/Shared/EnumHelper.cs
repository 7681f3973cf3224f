using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Web.Models.Shared
{
    public static class EnumHelper
    {
        /// <summary>
        /// The members of the enum <typeparamref name="T"/> in their declared order, each with its
        /// integer value and its name.
        /// </summary>
        public static List<EnumModel> GetEnumDetail<T>() where T : struct
        {
            return Enum.GetValues(typeof(T)).Cast<object>().Select(value => new EnumModel { Value = Convert.ToInt32(value), Text = value.ToString() }).ToList();
        }

        /// <summary>
        /// The Description of an enum member (its name, underscores as spaces, when it has none); other values as text.
        /// </summary>
        public static string GetEnumDescription(object value)
        {
            var member = value as Enum;
            return member == null ? Convert.ToString(value) : BRARENEX.Common.Helpers.CommonHelper.GetErrorDescription(member);
        }
    }
}
