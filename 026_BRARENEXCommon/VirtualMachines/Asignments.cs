using System;
using System.Linq.Expressions;
using System.Reflection;

namespace BRARENEX.Common
{
    /// <summary>
    /// Builds a row for an update by id: the row of that Id with one property set to a value.
    /// </summary>
    public static class Asignments
    {
        public static T UpdateById<T>(int id, Expression<Func<T, object>> property, Func<T, object> value) where T : new()
        {
            var row = new T();
            typeof(T).GetProperty("Id").SetValue(row, id);
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            ((PropertyInfo)((MemberExpression)body).Member).SetValue(row, value(row));
            return row;
        }
    }
}
