using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// Units of work for the Office 365 SharePoint site transaction: each opens its scope on first use, commits on
    /// Save and rolls back what was not saved when disposed.
    /// </summary>
    public static class UnitOfWorkManager
    {
        public static IUnitOfWork GetUnitOfWork()
        {
            return new UnitOfWork();
        }
    }

    /// <summary>
    /// The shape the rows read are given (SelectFor): Core the entity itself, Other another shape filled from the
    /// entity's members of the same names.
    /// </summary>
    public enum OrganizationType
    {
        Core,
        Other
    }

    public static class SelectForExtensions
    {
        /// <summary>
        /// The rows in the shape asked (see OrganizationType).
        /// </summary>
        public static IEnumerable<TResult> SelectFor<TResult>(this IEnumerable<object> rows, OrganizationType type) where TResult : new()
        {
            return type == OrganizationType.Core ? rows.Cast<TResult>() : rows.Select(Copy<TResult>);
        }

        private static TResult Copy<TResult>(object row) where TResult : new()
        {
            var result = new TResult();
            foreach (var target in typeof(TResult).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var source = row.GetType().GetProperty(target.Name);
                if (source != null && source.CanRead && source.GetIndexParameters().Length == 0 && target.PropertyType.IsAssignableFrom(source.PropertyType))
                    target.SetValue(result, source.GetValue(row));
            }
            return result;
        }
    }
}
