using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// Opens the scopes that callers reach their database contexts through (scope.DbContexts.Get&lt;HCOContext&gt;()):
    /// a unit of work of the kernel, read-only or writable.
    /// </summary>
    public static class DbContextScopeFactory
    {
        public static UnitOfWorkScope Create()
        {
            return new UnitOfWorkScope();
        }

        public static UnitOfWorkScope CreateReadOnly()
        {
            return new UnitOfWorkScope(true);
        }
    }

    public partial class UnitOfWorkScope
    {
        /// <summary>
        /// The database contexts of this unit of work; there is one database, so each context is a set of its tables.
        /// </summary>
        public DbContextCollection DbContexts => new DbContextCollection();
    }

    /// <summary>
    /// Hands out the contexts of the current unit of work by type.
    /// </summary>
    public class DbContextCollection
    {
        public TContext Get<TContext>() where TContext : new()
        {
            return new TContext();
        }
    }

    /// <summary>
    /// The accounts context: owners and users (both are accounts) with their billing records, their machines and
    /// the users that depend on them, read in the current unit of work.
    /// </summary>
    public class HCOContext
    {
        public IQueryable<Account> Owners => Accounts();

        public IQueryable<Account> Users => Accounts();

        public IQueryable<Machine> Machines => DatabaseContext.Repository<Machine>().AsQueryable();

        public IQueryable<UserListOfDependentUsers> UserListOfDependentUsers => DatabaseContext.Repository<UserListOfDependentUsers>().AsQueryable();

        /// <summary>
        /// The accounts, each with its billing record when it has one.
        /// </summary>
        private static IQueryable<Account> Accounts()
        {
            var billings = DatabaseContext.Repository<AccountBilling>().GetAll().ToDictionary(b => b.AccountId);
            var accounts = DatabaseContext.Repository<Account>().GetAll().ToList();
            foreach (var account in accounts)
            {
                account.Billing = billings.TryGetValue(account.Id, out var billing) ? billing : null;
            }
            return accounts.AsQueryable();
        }
    }

    /// <summary>
    /// The billing context: the billing reports, the filters they split their costs by, and SQL run in the current
    /// unit of work.
    /// </summary>
    public class HCBilling
    {
        public IQueryable<BillingReports> BillingReports => DatabaseContext.Repository<BillingReports>().AsQueryable();

        public IQueryable<CustomReportFilterMapping> CustomReportFilterMapping => DatabaseContext.Repository<CustomReportFilterMapping>().AsQueryable();

        public BillingDatabase Database => new BillingDatabase();
    }

    public class BillingDatabase
    {
        /// <summary>
        /// The rows of SQL text (or of a procedure called by name) mapped to T by column name.
        /// </summary>
        public IEnumerable<T> SqlQuery<T>(string sql, params DbParameter[] parameters)
        {
            return DatabaseContext.Scope.Query<T>(sql, parameters);
        }
    }
}
