using System.Globalization;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Data;
using Dapper;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A server's own settings (its custom plan), kept as the panel's settings of the section
    /// "CustomPlan:&lt;server id&gt;": what its websites' logs are rotated by.
    /// </summary>
    public static class CustomPlanTransaction
    {
        public static void SetLogRotation(int serverId, bool active, int maxLogAge, bool hasRemoteLogging)
        {
            Set(serverId, "LogRotationActive", active.ToString());
            Set(serverId, "MaxLogAge", maxLogAge.ToString(CultureInfo.InvariantCulture));
            Set(serverId, "RemoteLogging", hasRemoteLogging.ToString());
        }

        public static void SetLogSize(int serverId, int maxLogSizeMb)
        {
            Set(serverId, "MaxLogSizeMb", maxLogSizeMb.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The server's setting of the name given, or null.
        /// </summary>
        public static string Get(int serverId, string name)
        {
            var section = Section(serverId);
            return new UnitOfWork().FindBy<HcConfigurations>(x => x.SectionName == section && x.SystemName == name).Select(x => x.Value).FirstOrDefault();
        }

        private static void Set(int serverId, string name, string value)
        {
            SaveSetting(Section(serverId), name, value);
        }

        /// <summary>
        /// Writes a panel setting of the section at once, on a connection of its own, whatever unit
        /// of work the caller has open.
        /// </summary>
        internal static void SaveSetting(string section, string name, string value)
        {
            using (var connection = Db.CreateConnection())
            {
                connection.Open();
                connection.Execute(@"UPDATE ""hcconfigurations"" SET ""value"" = @value WHERE ""sectionname"" = @section AND ""systemname"" = @name;
                    INSERT INTO ""hcconfigurations"" (""systemname"", ""sectionname"", ""value"")
                    SELECT @name, @section, @value WHERE NOT EXISTS (SELECT 1 FROM ""hcconfigurations"" WHERE ""sectionname"" = @section AND ""systemname"" = @name)",
                    new { section, name, value });
            }
        }

        private static string Section(int serverId)
        {
            return "CustomPlan:" + serverId.ToString(CultureInfo.InvariantCulture);
        }
    }
}
