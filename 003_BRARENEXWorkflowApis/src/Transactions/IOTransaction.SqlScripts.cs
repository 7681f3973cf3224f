using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRARENEX.Workflow.Apis.Models.Databases;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The auto sign-up portal's database scripts: read from the back end's folders, run on a database,
    /// written back.
    /// </summary>
    public partial class IOTransaction
    {
        public List<string> ReadAllTextFilesFromFolder(string folder, string searchPattern)
        {
            if (!Directory.Exists(folder))
            {
                return new List<string>();
            }
            return Directory.GetFiles(folder, searchPattern).OrderBy(f => f, StringComparer.Ordinal).Select(File.ReadAllText).ToList();
        }

        public IEnumerable<string> ExecuteSqlDbScript(Func<string, DatabaseConnection> connectionOnMachine, string script)
        {
            var connection = connectionOnMachine(System.Environment.MachineName);
            var statements = script.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            foreach (var statement in statements)
            {
                connection.FetchUsingSql(statement);
            }
            return statements;
        }

        public void WriteToSqlFile(string content, string name)
        {
            var folder = BRARENEX.Provisioning.Common.Helpers.Environment.DbScriptsFolder;
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, name + ".sql"), content);
        }
    }
}
