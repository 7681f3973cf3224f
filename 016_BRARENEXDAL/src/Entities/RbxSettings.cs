/*
 * Holds one row of backup settings for a server as a plain mutable object. Each column-backed
 * field has a get/set property, and MapData fills those properties from a DataRow by column name,
 * turning database nulls into type defaults before calling Validate. MapData never touches the
 * auto-properties declared after the constructor, so they hold only what callers assign. The
 * constructor does nothing, so every field starts at its CLR default (0, null, false or
 * DateTime.MinValue) until it is mapped or assigned.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Derives from BusinessBaseObject and overrides its MapData. The other members are simple
    /// storage with no checks in their setters.
    /// </summary>
    public class RbxSettings : BusinessBaseObject
    {
        /// <summary>
        /// A plain int with no null state. A DBNull ServerId column maps to 0, so after MapData a
        /// stored 0 and a missing value look the same.
        /// </summary>
        private int serverId;
        private string port;
        private string dayOfWeek;
        /// <summary>
        /// MapData stores 0 for DBNull and applies no range check, so any integer the column holds,
        /// even one outside 1 to 31, passes through unchanged.
        /// </summary>
        private int dayOfMonth;
        /// <summary>
        /// Read as an int. DBNull becomes 0, and no sign or range check is applied here.
        /// </summary>
        private int purgeAfterDays;
        private string backupPathType;
        private string backupPath;
        private string server;
        private string login;
        /// <summary>
        /// Holds exactly the text from the Password column. MapData does nothing to it beyond
        /// Convert.ToString.
        /// </summary>
        private string password;
        private string frequency;
        private bool purge;
        private bool webRoleEnabled;
        private bool dnsRoleEnabled;
        private bool mailRoleEnabled;
        private bool databaseRoleEnabled;
        /// <summary>
        /// A DBNull StartTime becomes default(DateTime), which is DateTime.MinValue. Callers can
        /// compare against that value to spot an unset time.
        /// </summary>
        private System.DateTime startTime;
        private string exceptionFilter;
        private string webspaceBackupType;
        /// <summary>
        /// Nullable, unlike the other integer fields, so a DBNull AddedBy stays null instead of
        /// collapsing to 0.
        /// </summary>
        private System.Nullable<int> addedBy;

        public int ServerId
        {
            get
            {
                return this.serverId;
            }
            set
            {
                this.serverId = value;
            }
        }

        public string Port
        {
            get
            {
                return this.port;
            }
            set
            {
                this.port = value;
            }
        }

        public string DayOfWeek
        {
            get
            {
                return this.dayOfWeek;
            }
            set
            {
                this.dayOfWeek = value;
            }
        }

        public int DayOfMonth
        {
            get
            {
                return this.dayOfMonth;
            }
            set
            {
                this.dayOfMonth = value;
            }
        }

        public int PurgeAfterDays
        {
            get
            {
                return this.purgeAfterDays;
            }
            set
            {
                this.purgeAfterDays = value;
            }
        }

        public string BackupPathType
        {
            get
            {
                return this.backupPathType;
            }
            set
            {
                this.backupPathType = value;
            }
        }

        public string BackupPath
        {
            get
            {
                return this.backupPath;
            }
            set
            {
                this.backupPath = value;
            }
        }

        public string Server
        {
            get
            {
                return this.server;
            }
            set
            {
                this.server = value;
            }
        }

        public string Login
        {
            get
            {
                return this.login;
            }
            set
            {
                this.login = value;
            }
        }

        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }

        public string Frequency
        {
            get
            {
                return this.frequency;
            }
            set
            {
                this.frequency = value;
            }
        }

        public bool Purge
        {
            get
            {
                return this.purge;
            }
            set
            {
                this.purge = value;
            }
        }

        public bool WebRoleEnabled
        {
            get
            {
                return this.webRoleEnabled;
            }
            set
            {
                this.webRoleEnabled = value;
            }
        }

        public bool DnsRoleEnabled
        {
            get
            {
                return this.dnsRoleEnabled;
            }
            set
            {
                this.dnsRoleEnabled = value;
            }
        }

        public bool MailRoleEnabled
        {
            get
            {
                return this.mailRoleEnabled;
            }
            set
            {
                this.mailRoleEnabled = value;
            }
        }

        public bool DatabaseRoleEnabled
        {
            get
            {
                return this.databaseRoleEnabled;
            }
            set
            {
                this.databaseRoleEnabled = value;
            }
        }

        public System.DateTime StartTime
        {
            get
            {
                return this.startTime;
            }
            set
            {
                this.startTime = value;
            }
        }

        public string ExceptionFilter
        {
            get
            {
                return this.exceptionFilter;
            }
            set
            {
                this.exceptionFilter = value;
            }
        }

        public string WebspaceBackupType
        {
            get
            {
                return this.webspaceBackupType;
            }
            set
            {
                this.webspaceBackupType = value;
            }
        }

        public System.Nullable<int> AddedBy
        {
            get
            {
                return this.addedBy;
            }
            set
            {
                this.addedBy = value;
            }
        }

        /// <summary>
        /// Copies each known column of the row into its property and returns true once all present
        /// columns are converted. A column missing from the table leaves its property as it was, so
        /// mapping a partial row keeps earlier values. If a value cannot be converted, for example
        /// the text "abc" in ServerId, Convert throws and mapping stops midway, with the earlier
        /// properties already set.
        /// </summary>
        public override bool MapData(System.Data.DataRow row)
        {
            // The Contains checks test the table schema, not the value. A column that exists but
            // holds DBNull takes the default branch, while an absent column is skipped entirely.
            DataColumnCollection columns = row.Table.Columns;
            if (columns.Contains("ServerId"))
            {
                // Convert.ToInt32 accepts numeric types and numeric strings. A double or decimal
                // is rounded to the nearest integer with ties going to even, so 2.5 becomes 2 and
                // 3.5 becomes 4.
                this.ServerId = ((row["ServerId"] == DBNull.Value)?0:(Convert.ToInt32(row["ServerId"]))) ;
            }
            if (columns.Contains("Port"))
            {
                // Port is kept as text, so a numeric column value such as 8080 becomes the string
                // "8080".
                this.Port = ((row["Port"] == DBNull.Value)?null:(Convert.ToString(row["Port"]))) ;
            }
            if (columns.Contains("DayOfWeek"))
            {
                this.DayOfWeek = ((row["DayOfWeek"] == DBNull.Value)?null:(Convert.ToString(row["DayOfWeek"]))) ;
            }
            if (columns.Contains("DayOfMonth"))
            {
                this.DayOfMonth = ((row["DayOfMonth"] == DBNull.Value)?0:(Convert.ToInt32(row["DayOfMonth"]))) ;
            }
            if (columns.Contains("PurgeAfterDays"))
            {
                this.PurgeAfterDays = ((row["PurgeAfterDays"] == DBNull.Value)?0:(Convert.ToInt32(row["PurgeAfterDays"]))) ;
            }
            if (columns.Contains("BackupPathType"))
            {
                this.BackupPathType = ((row["BackupPathType"] == DBNull.Value)?null:(Convert.ToString(row["BackupPathType"]))) ;
            }
            if (columns.Contains("BackupPath"))
            {
                this.BackupPath = ((row["BackupPath"] == DBNull.Value)?null:(Convert.ToString(row["BackupPath"]))) ;
            }
            if (columns.Contains("Server"))
            {
                this.Server = ((row["Server"] == DBNull.Value)?null:(Convert.ToString(row["Server"]))) ;
            }
            if (columns.Contains("Login"))
            {
                this.Login = ((row["Login"] == DBNull.Value)?null:(Convert.ToString(row["Login"]))) ;
            }
            if (columns.Contains("Password"))
            {
                this.Password = ((row["Password"] == DBNull.Value)?null:(Convert.ToString(row["Password"]))) ;
            }
            if (columns.Contains("Frequency"))
            {
                this.Frequency = ((row["Frequency"] == DBNull.Value)?null:(Convert.ToString(row["Frequency"]))) ;
            }
            if (columns.Contains("Purge"))
            {
                // Convert.ToBoolean accepts bit columns and numbers, where any nonzero value is
                // true. It also accepts the strings "True" and "False" in any case. Other text,
                // such as "yes", throws FormatException.
                this.Purge = ((row["Purge"] == DBNull.Value)?false:(Convert.ToBoolean(row["Purge"]))) ;
            }
            if (columns.Contains("WebRoleEnabled"))
            {
                this.WebRoleEnabled = ((row["WebRoleEnabled"] == DBNull.Value)?false:(Convert.ToBoolean(row["WebRoleEnabled"]))) ;
            }
            if (columns.Contains("DnsRoleEnabled"))
            {
                this.DnsRoleEnabled = ((row["DnsRoleEnabled"] == DBNull.Value)?false:(Convert.ToBoolean(row["DnsRoleEnabled"]))) ;
            }
            if (columns.Contains("MailRoleEnabled"))
            {
                this.MailRoleEnabled = ((row["MailRoleEnabled"] == DBNull.Value)?false:(Convert.ToBoolean(row["MailRoleEnabled"]))) ;
            }
            if (columns.Contains("DatabaseRoleEnabled"))
            {
                this.DatabaseRoleEnabled = ((row["DatabaseRoleEnabled"] == DBNull.Value)?false:(Convert.ToBoolean(row["DatabaseRoleEnabled"]))) ;
            }
            if (columns.Contains("StartTime"))
            {
                // For a string column, Convert.ToDateTime parses with the current culture. The
                // same text can therefore give different values on machines with different culture
                // settings.
                this.StartTime = ((row["StartTime"] == DBNull.Value)?default(System.DateTime):(Convert.ToDateTime(row["StartTime"]))) ;
            }
            if (columns.Contains("ExceptionFilter"))
            {
                this.ExceptionFilter = ((row["ExceptionFilter"] == DBNull.Value)?null:(Convert.ToString(row["ExceptionFilter"]))) ;
            }
            if (columns.Contains("WebspaceBackupType"))
            {
                this.WebspaceBackupType = ((row["WebspaceBackupType"] == DBNull.Value)?null:(Convert.ToString(row["WebspaceBackupType"]))) ;
            }
            if (columns.Contains("AddedBy"))
            {
                // The cast to int? gives both branches of the conditional a shared type. Without
                // it, null and int have no common type under older C# rules and the line would not
                // compile.
                this.AddedBy = ((row["AddedBy"] == DBNull.Value)?(System.Nullable<int>)null:(Convert.ToInt32(row["AddedBy"]))) ;
            }
            // Validate runs after every assignment, so it sees the fully mapped state. The method
            // still returns true whatever Validate does, unless Validate throws.
            this.Validate();
            return true;
        }

        public RbxSettings()
        {
        }

        /// <summary>
        /// No branch in MapData sets these auto-properties. They keep whatever the caller assigns
        /// and otherwise stay 0 or null.
        /// </summary>
        public int Id { get; set; }
        public int LastUpdatedBy { get; set; }
        public string ProvisionalSuffix { get; set; }
        public string RbxSecret { get; set; }
        public string SipDomain { get; set; }
        public string TemporalRoutingNumber { get; set; }

        /// <summary>
        /// The server that keeps the backups and runs the backup session (job) of this name.
        /// </summary>
        public int ManagedServerId { get; set; }
        public string SessionName { get; set; }
    }
}
