using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.AutoSignup;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// How the auto sign-up transaction reaches its data: each call runs in a unit of work of its
    /// own, committed when the call returns.
    /// </summary>
    public partial class AutoSignupTransaction
    {
        #region Data

        public AutoSignupDto AddAutoSignupRecord(AddAutoSignup record)
        {
            return Mapper.Map<AutoSignupDto>(Repository.Add(Mapper.Map<AutoSignup>(record)));
        }

        private SetupRepository _repository;

        /// <summary>
        /// The auto sign-up setups' rows.
        /// </summary>
        private SetupRepository Repository => _repository ?? (_repository = new SetupRepository(this));

        /// <summary>
        /// Runs work in a unit of work and commits it.
        /// </summary>
        private TResult UseTransaction<TResult>(Func<UnitOfWorkScope, TResult> work)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var result = work(scope);
                scope.Complete();
                return result;
            }
        }

        /// <summary>
        /// The rows of the set that match the predicate, read in a unit of work.
        /// </summary>
        private IEnumerable<T> UseTransaction<T>(Func<UnitOfWorkScope, Repository<T>> set, Expression<Func<T, bool>> predicate) where T : class, new()
        {
            return UseTransaction(tx => set(tx).Where(predicate).ToList());
        }

        /// <summary>
        /// The domain part of a workflow instance key: the domain's id, 0 when the setup names no
        /// domain (the endpoints of the prefix are then the panel's own).
        /// </summary>
        private string GetDomainIdAndEndpointPrefix(int? domainId, string endpointPrefix)
        {
            return (domainId ?? 0).ToString();
        }

        private void LogException(Exception exception)
        {
            BRARENEX.Common.Logging.LogException.LogDebug(exception);
        }

        /// <summary>
        /// Adds, edits and deletes setups, each in a unit of work of its own.
        /// </summary>
        private sealed class SetupRepository
        {
            private readonly AutoSignupTransaction _transaction;

            public SetupRepository(AutoSignupTransaction transaction)
            {
                _transaction = transaction;
            }

            public AutoSignup Add(AutoSignup setup)
            {
                return _transaction.UseTransaction(tx => tx.AutoSignups.Add(setup));
            }

            public AutoSignup Edit(AutoSignup setup)
            {
                return _transaction.UseTransaction(tx =>
                {
                    // An update edits the setup after its uninstall removed the row: then it is written anew.
                    if (!tx.AutoSignups.Where(a => a.AutoSignupId == setup.AutoSignupId).Any())
                        return tx.AutoSignups.Insert(setup);
                    tx.AutoSignups.Edit(setup);
                    return setup;
                });
            }

            public bool Delete(AutoSignup setup)
            {
                return _transaction.UseTransaction(tx =>
                {
                    tx.AutoSignups.Delete(setup);
                    return true;
                });
            }

            public IEnumerable<T> UseTransaction<T>(Func<UnitOfWorkScope, Repository<T>> set, Expression<Func<T, bool>> predicate) where T : class, new()
            {
                return _transaction.UseTransaction(set, predicate);
            }
        }

        #endregion
    }
}
