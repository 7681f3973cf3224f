using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Entities.Provisioning
{
    /// <summary>
    /// A managed server as the provisioning side knows it: its id, name and private address (a
    /// view over the servers table).
    /// </summary>
    [Table("provisioningserver")]
    public class ProvisioningServer
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string PrivateIp { get; set; }

        public string MacAddress { get; set; }
    }

    /// <summary>
    /// A logging setting by name, held as a flag or a text.
    /// </summary>
    [Table("loggingvalue")]
    public class LoggingValueDao
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public bool ValueAsBool { get; set; }

        public string ValueAsString { get; set; }
    }

    /// <summary>
    /// A server's logging node: the logging settings it is linked to (their ids, comma separated)
    /// and its id at the logging agent.
    /// </summary>
    [Table("loggingnode")]
    public class LoggingNodeDao : IIncludable
    {
        public Guid Id { get; set; }

        public int ServerId { get; set; }

        public string RemoteId { get; set; }

        public string LoggingValueIdList { get; set; }

        [NotMapped]
        public List<LoggingValueDao> LoggingValues { get; set; } = new List<LoggingValueDao>();

        /// <summary>
        /// Loads the linked logging settings (Include(x => x.LoggingValues)); they are tracked, so
        /// changes made to them are written when the unit of work saves.
        /// </summary>
        public void Include(string navigation, UnitOfWorkScope scope)
        {
            if (navigation != nameof(LoggingValues))
            {
                return;
            }
            var ids = (LoggingValueIdList ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(Guid.Parse).ToList();
            LoggingValues = scope.Repository<LoggingValueDao>().Where(x => ids.Contains(x.Id)).ToList();
        }
    }

    /// <summary>
    /// A new logging node, linked to the logging settings given by id.
    /// </summary>
    [Table("loggingnode")]
    public class CreateLoggingNodeDao
    {
        public Guid Id { get; set; }

        public int ServerId { get; set; }

        public string RemoteId { get; set; }

        [NotMapped]
        public List<Guid> LoggingValueIds { get; set; }

        public string LoggingValueIdList
        {
            get { return LoggingValueIds == null ? "" : string.Join(",", LoggingValueIds); }
            set { LoggingValueIds = (value ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(Guid.Parse).ToList(); }
        }
    }
}

namespace BRARENEX.DAL.Entities.Provisioning
{
    using System.Linq.Expressions;

    /// <summary>
    /// Include(x => x.Navigation) of the reads that name what to load with the rows
    /// (include: t => t.Include(...)): each row that can load it does, in the current scope.
    /// </summary>
    public static class IncludeExtensions
    {
        public static IQueryable<T> Include<T, TProperty>(this IQueryable<T> source, Expression<Func<T, TProperty>> path)
        {
            var rows = source.ToList();
            var navigation = ((MemberExpression)path.Body).Member.Name;
            foreach (var row in rows.OfType<IIncludable>())
            {
                row.Include(navigation, UnitOfWorkScope.Current);
            }
            return rows.AsQueryable();
        }
    }
}
