using System;
using System.Collections.Generic;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using LogHelper = BRARENEX.Common.Logging.LogHelper;

namespace BRARENEX.Workflow.Apis.Transactions.Helper
{
    /// <summary>
    /// A step to run inside an HCTransection; Execute is required, Undo may be null when the step
    /// cannot be reversed.
    /// </summary>
    public class ReversableStep
    {
        public Action Execute { get; set; }
        public Action Undo { get; set; }
    }

    public class HCTransection : IDisposable
    {
        /// <summary>
        /// Steps in registration order; only cleared, never read back.
        /// </summary>
        readonly IList<ReversableStep> _commands = new List<ReversableStep>();
        /// <summary>
        /// Reversible steps are kept newest first, so Rollback undoes them in reverse order of
        /// execution.
        /// </summary>
        readonly IList<ReversableStep> _rollbacks = new List<ReversableStep>();

        /// <summary>
        /// Disposing runs Commit, which keeps every step registered so far.
        /// </summary>
        public void Dispose()
        {
            Commit();
        }

        public void Register(ReversableStep step)
        {
            if (step.Execute == null)
                throw new ArgumentException(ApisCommonConstants.SetExceptionMsg);

            _commands.Add(step);
            // A step with no Undo adds a null placeholder at the end, which Rollback skips.
            if (step.Undo == null)
                _rollbacks.Add(null);
            else
                _rollbacks.Insert(0, step);

            // The step runs only after it is recorded, so if Execute throws, its Undo still runs
            // in Rollback.
            try
            {
                step.Execute();
            }
            catch
            {
                Rollback();
                throw;
            }
        }

        public void Commit()
        {
            _commands.Clear();
            _rollbacks.Clear();
        }

        private void Rollback()
        {
            foreach (var step in _rollbacks)
            {
                if (step == null)
                    continue;

                // A failing Undo is logged and the loop goes on, so one error does not stop the
                // other undos.
                try
                {
                    step.Undo();
                }
                catch (Exception exc)
                {
                    LogHelper.LogError(exc);
                }
            }

            _commands.Clear();
            _rollbacks.Clear();
        }
    }
}
