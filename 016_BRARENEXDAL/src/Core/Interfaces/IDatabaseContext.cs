/*
 * Context that creates commands by procedure name and saves changes; it is disposable.
 */
using System;

namespace BRARENEX.DAL.Core.Interfaces
{
    public interface IDatabaseContext : IDisposable
    {
        IDatabaseCommand CreateCommand(string procName);

        void SaveChanges();
    }
}
