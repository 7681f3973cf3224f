using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The forms the mailbox transaction writes its records and values in: a record by its id, a
    /// value as another type, a filter's comparisons.
    /// </summary>
    internal static class ExgMailboxTransactionExtensions
    {
        /// <summary>
        /// The record of that id in the unit of work (read as the kind it is assigned to).
        /// </summary>
        public static ExgMailboxTransaction.ExchangeEntityReference GetById(this int id, IDisposable scope)
        {
            return new ExgMailboxTransaction.ExchangeEntityReference(id, scope as UnitOfWorkScope ?? UnitOfWorkScope.Current);
        }

        /// <summary>
        /// The Guid of the mailbox of that id, or null when there is none.
        /// </summary>
        public static Guid? GetEntityIdById(this int id, IDisposable scope)
        {
            var unit = scope as UnitOfWorkScope ?? UnitOfWorkScope.Current;
            return unit.Repository<ExgMailboxTransaction.CExchangeMailbox>().GetById(id)?.MailboxId;
        }

        /// <summary>
        /// The value as T: itself when it is one; a record read by id as the record T is; a
        /// controller T made over the value (or over each item, for a list); else converted.
        /// </summary>
        public static T CastTo<T>(this object value)
        {
            return (T)CastTo(value, typeof(T));
        }

        private static object CastTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            var list = value as IEnumerable;
            if (list != null && !(value is string) && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var items = (IList)Activator.CreateInstance(type);
                foreach (var item in list)
                {
                    items.Add(CastTo(item, type.GetGenericArguments()[0]));
                }
                return items;
            }
            var record = value as ExgMailboxTransaction.ExchangeEntityReference;
            if (record != null)
            {
                var conversion = typeof(ExgMailboxTransaction.ExchangeEntityReference).GetMethods()
                    .FirstOrDefault(m => m.Name == "op_Implicit" && m.ReturnType == type);
                if (conversion != null)
                {
                    return conversion.Invoke(null, new object[] { record });
                }
                return CastTo(record.Mailbox, type);
            }
            var constructor = type.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsInstanceOfType(value));
            if (constructor != null)
            {
                return constructor.Invoke(new[] { value });
            }
            return Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type);
        }

        public static string FormatWith(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// Throws with the message when the value is not a T (or is null).
        /// </summary>
        public static void ShouldBeInstanceOf<T>(this object value, string message)
        {
            if (!(value is T))
            {
                throw new ArgumentException(message);
            }
        }

        public static string ToSafeString(this object value)
        {
            return value == null ? string.Empty : value.ToString();
        }

        public static int GetValue(this Enum value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Whether the selected text is like the pattern: % stands for any run of characters, _ for
        /// one; case is ignored.
        /// </summary>
        public static bool WhereLike<T>(this T value, Func<T, string> selector, string pattern)
        {
            var text = value == null ? null : selector(value);
            if (text == null || pattern == null)
            {
                return false;
            }
            var regex = "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(text, regex, RegexOptions.IgnoreCase);
        }

        public static bool WhereIn<T>(this T value, IEnumerable<T> values)
        {
            return values != null && values.Contains(value);
        }

        /// <summary>
        /// Whether the Guid is among the resources the collection's filters select.
        /// </summary>
        public static bool WhereIn(this string value, EntityCollection<CResourceResource> resources)
        {
            var resource = new CResourceResource { ObjectGUID = value };
            return resources.Filter.All(filter => filter(resource));
        }
    }
}
