using System;
using System.Linq;
using System.Linq.Expressions;

namespace BRARENEX.Common.Provisioning.Expressions.Skype
{
    /// <summary>
    /// Builds the filters of the Skype searches one condition at a time: True is the filter that lets every
    /// item through; And and Or join two filters over the same item.
    /// </summary>
    public static class SkypePredicateBuilder
    {
        public static Expression<Func<T, bool>> True<T>()
        {
            return item => true;
        }

        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            return Join(left, right, Expression.AndAlso);
        }

        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            return Join(left, right, Expression.OrElse);
        }

        private static Expression<Func<T, bool>> Join<T>(Expression<Func<T, bool>> left, Expression<Func<T, bool>> right,
            Func<Expression, Expression, BinaryExpression> join)
        {
            var right2 = Expression.Invoke(right, left.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>(join(left.Body, right2), left.Parameters);
        }
    }
}
