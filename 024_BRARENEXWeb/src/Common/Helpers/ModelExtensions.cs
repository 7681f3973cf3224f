using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Copies and conversions of the panel's models: values of one model copied onto another by
    /// property name, a model through JSON, a row as a combobox option.
    /// </summary>
    public static class ModelExtensions
    {
        /// <summary>
        /// Copies each readable property of source onto the writable property of target with the
        /// same name and type.
        /// </summary>
        public static T InjectFrom<T>(this T target, object source)
        {
            if (target == null || source == null)
            {
                return target;
            }

            var sourceProperties = source.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0);
            foreach (var sourceProperty in sourceProperties)
            {
                var targetProperty = target.GetType().GetProperty(sourceProperty.Name);
                if (targetProperty != null && targetProperty.CanWrite && targetProperty.PropertyType == sourceProperty.PropertyType)
                {
                    targetProperty.SetValue(target, sourceProperty.GetValue(source));
                }
            }

            return target;
        }

        /// <summary>
        /// Fills the model from the information the back end answered.
        /// </summary>
        public static T Initialize<T>(this T model, object information)
        {
            return model.InjectFrom(information);
        }

        /// <summary>
        /// Leaves the search's order as the back end reads it: no order without a column, else
        /// "asc" or "desc" (ascending unless descending was asked).
        /// </summary>
        public static void CleanOrderModel(this PaginationModel search)
        {
            search.SortOrder = string.IsNullOrWhiteSpace(search.SortBy) ? null
                : string.Equals(search.SortOrder, "desc", System.StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
        }

        public static string ToJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T ParseTo<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// The source's values as a TResult (copied through JSON, by name).
        /// </summary>
        public static TResult objCopyTo<TSource, TResult>(this TSource source)
        {
            return source.ToJson().ParseTo<TResult>();
        }

        public static AyncComboboxDataOptionModel GetDataOption(this ExchangeMailDomainModel model)
        {
            return new AyncComboboxDataOptionModel { Value = model.MailDomainId.ToString(), DisplayName = model.MailDomain };
        }

        public static AyncComboboxDataOptionModel GetDataOption(this TypeItemModel model)
        {
            return new AyncComboboxDataOptionModel { Value = model.TypeItemId.ToString(), DisplayName = model.DisplayName };
        }

        /// <summary>
        /// The rows ordered by the property a grid names (ascending or descending); as they are
        /// when the grid names no property of theirs.
        /// </summary>
        public static IEnumerable<T> OrderByDynamic<T>(this IEnumerable<T> rows, string propertyName, BRARENEX.Web.Common.Enums.JqueryDataTableSortDirection direction)
        {
            var property = string.IsNullOrEmpty(propertyName) ? null : typeof(T).GetProperty(propertyName);
            if (property == null)
            {
                return rows;
            }
            return direction == BRARENEX.Web.Common.Enums.JqueryDataTableSortDirection.Descending
                ? rows.OrderByDescending(r => property.GetValue(r, null))
                : rows.OrderBy(r => property.GetValue(r, null));
        }

        /// <summary>
        /// The attribute of the given type on an enum value (its [Description], say), or null.
        /// </summary>
        public static TAttribute GetAttribute<TAttribute>(this System.Enum value) where TAttribute : System.Attribute
        {
            var member = value.GetType().GetMember(value.ToString()).FirstOrDefault();
            return member == null ? null : (TAttribute)System.Attribute.GetCustomAttribute(member, typeof(TAttribute));
        }
    }
}
