using System;
using System.Data.Common;
using System.Linq;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Models;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// What the auto sign-up transaction names on its unit of work: the setups, their workflow
    /// instances and SQL text run as it is.
    /// </summary>
    public partial class UnitOfWorkScope
    {
        public Repository<AutoSignup> AutoSignups => Repository<AutoSignup>();

        public WorkflowRepository Workflow => new WorkflowRepository(this);

        public ScopeDatabase Database => new ScopeDatabase(this);
    }

    /// <summary>
    /// The workflow instances.
    /// </summary>
    public class WorkflowRepository : Repository<Workflow>
    {
        public WorkflowRepository(UnitOfWorkScope scope) : base(scope)
        {
        }

        /// <summary>
        /// The instance of input's key with these properties (propertySuffix); when there is none,
        /// input is added, with the id the callback gives.
        /// </summary>
        public Workflow GetOrAdd(Workflow input, Func<int> callback, string propertySuffix)
        {
            var workflow = Where(w => w.WorkflowInstance == input.WorkflowInstance && w.PropertySuffix == propertySuffix).FirstOrDefault();
            if (workflow != null)
            {
                return workflow;
            }
            input.PropertySuffix = propertySuffix;
            input.CallbackId = callback();
            return Insert(input);
        }
    }

    /// <summary>
    /// SQL text run in a unit of work, as an EF context's Database runs it.
    /// </summary>
    public class ScopeDatabase
    {
        private readonly UnitOfWorkScope _scope;

        public ScopeDatabase(UnitOfWorkScope scope)
        {
            _scope = scope;
        }

        public int ExecuteSqlCommand(string sql, params DbParameter[] parameters)
        {
            return _scope.Execute(sql, parameters);
        }
    }
}
