using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The tables as sets, for code that reaches them without a scope in hand: inside an open UnitOfWorkScope a set
    /// works in it; outside, each call is its own unit of work.
    /// </summary>
    public static class DbRepository
    {
        public static DbRepositorySet<ExchangeMailbox> ExchangeMailboxes => new DbRepositorySet<ExchangeMailbox>();
        public static DbRepositorySet<ExchangeMailboxDetail> ExchangeMailboxDetails => new DbRepositorySet<ExchangeMailboxDetail>();
        public static DbRepositorySet<AdUserMailboxRole> AdUserMailboxRoles => new DbRepositorySet<AdUserMailboxRole>();
        public static DbRepositorySet<ExchangeMailboxStatistic> ExgMailboxStats => new DbRepositorySet<ExchangeMailboxStatistic>();
        public static DbRepositorySet<ExchangeMailDomain> ExchangeMailDomains => new DbRepositorySet<ExchangeMailDomain>();
        public static DbRepositorySet<Organization> Organizations => new DbRepositorySet<Organization>();
        public static DbRepositorySet<Country> Countries => new DbRepositorySet<Country>();
        public static DbRepositorySet<ExUserExchangeDelegateRecipient> ExUserExchangeDelegateRecipients => new DbRepositorySet<ExUserExchangeDelegateRecipient>();
        public static DbRepositorySet<ExResourceMboxPolicy> ExResourceMboxPolicies => new DbRepositorySet<ExResourceMboxPolicy>();
        public static DbRepositorySet<ExUserMailboxPolicy> ExUserMailboxPolicies => new DbRepositorySet<ExUserMailboxPolicy>();

        /// <summary>
        /// Has the open unit of work keep the entity, so that its changes are written when the unit completes.
        /// </summary>
        public static void Attach(object entity)
        {
            DatabaseContext.Scope.Track(entity);
        }

        /// <summary>
        /// The set of T, as the unit of work's repository of T.
        /// </summary>
        public static DbRepositorySet<T> Repository<T>(this IUnitOfWork unitOfWork) where T : class, new()
        {
            return new DbRepositorySet<T>();
        }
    }

    /// <summary>
    /// A table's rows: read, added and removed in the open scope, or in a scope of their own.
    /// </summary>
    public sealed class DbRepositorySet<T> where T : class, new()
    {
        private static TResult Run<TResult>(Func<Repository<T>, TResult> work)
        {
            var current = UnitOfWorkScope.Current;
            if (current != null)
                return work(current.Repository<T>());
            using (var scope = new UnitOfWorkScope())
            {
                var result = work(scope.Repository<T>());
                scope.Complete();
                return result;
            }
        }

        public T FirstOrDefault(Expression<Func<T, bool>> predicate) => Run(r => r.FirstOrDefault(predicate));

        public IEnumerable<T> Where(Expression<Func<T, bool>> predicate) => Run(r => r.Where(predicate).ToList());

        public T Add(T entity) => Run(r => r.Add(entity));

        public void AddRange(IEnumerable<T> entities) => Run(r => entities.Select(r.Add).ToList());

        public void RemoveRange(IEnumerable<T> entities) => Run(r => { foreach (var entity in entities) r.Delete(entity); return 0; });
    }
}
