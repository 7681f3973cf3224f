using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Sockets;
using System.Text;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Helper.Rbx;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Workflow.Apis.Transactions.Helper
{
    /// <summary>
    /// The file work of a server backup (RbxBackupTransaction): folders copied into the backup receiver's
    /// folders (what is created kept in an RbxBackupInfo to be rolled back), cleared, logged; the answers of
    /// the upload services checked; the alert that a server can't be reached.
    /// </summary>
    public static class ApiHelper
    {
        #region Files

        /// <summary>
        /// Adds (append) or writes the text to the file (a path that is not rooted here: under the temp
        /// folder); a file that can't be written is only traced.
        /// </summary>
        public static void CreateLogFile(string path, string text, bool append)
        {
            path = Path.Combine(Path.GetTempPath(), path);
            try
            {
                if (append) File.AppendAllText(path, text);
                else File.WriteAllText(path, text);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is NotSupportedException)
            {
                FileLogger.Log(Caller.Rbx("CreateLogFile"), LogLevel.Warning, "The timing log " + path + " can't be written", ex);
            }
        }

        /// <summary>
        /// Empties the folder (created when absent).
        /// </summary>
        public static void CleanupPath(string path)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Copies the folder tree source into target: paths (relative to source, starting with a backslash)
        /// in filesToSkip and names in namesToExclude are left out, as are files of the extensions given; each
        /// folder and file created is recorded in rollbackInfo. The logs folder, when given, is copied into
        /// logsDestinationLocation too; logObject is the agent whose site is copied.
        /// </summary>
        public static void CopyDirectoryTree(string source, string target, string[] filesToSkip, string[] namesToExclude,
            string[] extensionsToSkip, RbxBackupInfo rollbackInfo = null, string logsSourceLocation = null,
            string logsDestinationLocation = null, WebsiteManagerEndpoint logObject = null)
        {
            Copy(source, source, target, filesToSkip ?? new string[0], namesToExclude ?? new string[0], extensionsToSkip ?? new string[0], rollbackInfo);
            if (logsSourceLocation != null && logsDestinationLocation != null && Directory.Exists(logsSourceLocation))
            {
                Copy(logsSourceLocation, logsSourceLocation, logsDestinationLocation, new string[0], new string[0], new string[0], rollbackInfo);
            }
        }

        /// <summary>
        /// Copies the folder tree source into target, nothing recorded.
        /// </summary>
        public static void CopyDirectory(string source, string target, string[] filesToSkip, string[] namesToExclude, string[] extensionsToSkip)
        {
            CopyDirectoryTree(source, target, filesToSkip, namesToExclude, extensionsToSkip);
        }

        private static void Copy(string root, string source, string target, string[] filesToSkip, string[] namesToExclude, string[] extensionsToSkip, RbxBackupInfo rollbackInfo)
        {
            if (!Directory.Exists(target))
            {
                Directory.CreateDirectory(target);
                rollbackInfo?.CreateDirectory(target);
            }
            foreach (var entry in Directory.GetFileSystemEntries(source))
            {
                var relative = "\\" + entry.Substring(root.Length).TrimStart('\\', '/').Replace('/', '\\');
                var name = Path.GetFileName(entry);
                if (filesToSkip.Any(s => relative.Equals(s, StringComparison.OrdinalIgnoreCase) || relative.StartsWith(s + "\\", StringComparison.OrdinalIgnoreCase))
                    || namesToExclude.Contains(name, StringComparer.OrdinalIgnoreCase))
                {
                    continue;
                }
                var destination = Path.Combine(target, name);
                if (Directory.Exists(entry))
                {
                    Copy(root, entry, destination, filesToSkip, namesToExclude, extensionsToSkip, rollbackInfo);
                }
                else if (!extensionsToSkip.Contains(Path.GetExtension(entry), StringComparer.OrdinalIgnoreCase))
                {
                    File.Copy(entry, destination, true);
                    rollbackInfo?.CreateFile(destination);
                }
            }
        }

        /// <summary>
        /// Removes what the copies recorded: the files, then the folders, the last created first.
        /// </summary>
        public static void RollBack(RbxBackupInfo rollbackInfo)
        {
            foreach (var file in rollbackInfo.Files.AsEnumerable().Reverse().Where(File.Exists))
            {
                File.Delete(file);
            }
            foreach (var directory in rollbackInfo.Directories.AsEnumerable().Reverse().Where(Directory.Exists))
            {
                Directory.Delete(directory, true);
            }
        }

        #endregion

        #region Answers and alerts

        /// <summary>
        /// The answer is JSON.
        /// </summary>
        public static bool IsValidJson(byte[] answer)
        {
            if (answer == null || answer.Length == 0)
            {
                return false;
            }
            try
            {
                JToken.Parse(Encoding.UTF8.GetString(answer));
                return true;
            }
            catch (JsonReaderException)
            {
                return false;
            }
        }

        public static void LogParserError(Exception ex, string message)
        {
            FileLogger.Log(Caller.Rbx("PerformServerBackup"), LogLevel.Error, message, ex);
        }

        /// <summary>
        /// Alerts the host (appSettings RbxAlertEmail) that the route to the server must be fixed: its agent
        /// could not be reached or copied from.
        /// </summary>
        public static void SendFixTraceRouteEmail(int serverId, WebsiteManagerEndpoint websiteManager)
        {
            new EmailHelperTransaction().SendEmail(new EmailHelperDto
            {
                Action = "RbxFixTraceRoute",
                Subject = "The route to server " + serverId + " must be fixed: its backup could not reach it",
                Email = ConfigurationManager.AppSettings["RbxAlertEmail"],
                DynamicFieldsDictionary = new Dictionary<string, string> { { "ServerId", serverId.ToString() } }
            }, true);
        }

        #endregion
    }

    /// <summary>
    /// Posts JSON to a service and reads its answer.
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// Posts the JSON (the formatter's media type) with the headers given; the answer's body, whatever its status.
        /// </summary>
        public static byte[] Post(string url, MediaTypeFormatter formatter, string json, int timeout, Dictionary<string, string> headers = null)
        {
            using (var client = new HttpClient { Timeout = TimeSpan.FromMilliseconds(timeout) })
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                request.Content = new StringContent(json, Encoding.UTF8, formatter.SupportedMediaTypes.First().MediaType);
                foreach (var header in headers ?? new Dictionary<string, string>())
                {
                    request.Headers.Add(header.Key, header.Value);
                }
                using (var response = client.SendAsync(request).Result)
                {
                    return response.Content.ReadAsByteArrayAsync().Result;
                }
            }
        }

        /// <summary>
        /// The JSON answer read as T (default when empty).
        /// </summary>
        public static T ToObject<T>(this byte[] answer)
        {
            return answer == null || answer.Length == 0 ? default(T) : JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(answer));
        }

        /// <summary>
        /// The bytes the folder's files hold, sub-folders included.
        /// </summary>
        public static long GetBytes(this DirectoryInfo directory)
        {
            return directory.Exists ? directory.GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length) : 0;
        }
    }

    /// <summary>
    /// What a backup's copies created, to be removed (ApiHelper.RollBack).
    /// </summary>
    public class RbxBackupInfo
    {
        public List<string> Directories { get; } = new List<string>();
        public List<string> Files { get; } = new List<string>();

        /// <summary>
        /// Creates the folder when absent and records it.
        /// </summary>
        public void CreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                Directories.Add(path);
            }
        }

        public void CreateFile(string path)
        {
            Files.Add(path);
        }
    }

    /// <summary>
    /// Whether the server's agent can be reached (its address and port, else the agents' port) before its
    /// sites are backed up.
    /// </summary>
    public class SyncWrapper
    {
        public SyncWrapper(ServerDto server)
        {
            int port;
            if (!int.TryParse(server.Port, out port))
            {
                int.TryParse(ConfigurationManager.AppSettings["AgentPort"], out port);
            }
            try
            {
                using (var client = new TcpClient())
                {
                    IsSyncSuccessfull = client.ConnectAsync(server.ServerIp ?? string.Empty, port).Wait(5000) && client.Connected;
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is AggregateException || ex is ArgumentException)
            {
                IsSyncSuccessfull = false;
            }
        }

        public bool IsSyncSuccessfull { get; private set; }
    }

    /// <summary>
    /// The stored procedures of a MySQL database (RbxMySqlConfig) written as scripts, one a file, into ScriptPath.
    /// </summary>
    public class RbxMysqlHelper
    {
        public IEndpointsTransaction Endpoints { get; set; }
        public string ScriptPath { get; set; }
        public ServerMySqlDetailDto RbxMySqlConfig { get; set; }

        public void ImportSp()
        {
            Directory.CreateDirectory(ScriptPath);
            var scripts = Endpoints.Wm.GetStoredProcedures(RbxMySqlConfig.DatabaseName);
            for (var i = 0; i < scripts.Length; i++)
            {
                File.WriteAllText(Path.Combine(ScriptPath, RbxMySqlConfig.DatabaseName + "_" + i + ".sql"), scripts[i]);
            }
        }
    }

    /// <summary>
    /// A website's saved configuration (*.HCR: JSON encrypted with a password), read back.
    /// </summary>
    public class CpMasterDecrypter
    {
        private readonly string _file;
        private readonly string _password;

        public CpMasterDecrypter(string file, string password)
        {
            _file = file;
            _password = password;
        }

        public HccrEncryptedFilePayLoad GetPayload()
        {
            return JsonConvert.DeserializeObject<HccrEncryptedFilePayLoad>(Cryptography.Decrypt(File.ReadAllText(_file), _password));
        }
    }

    /// <summary>
    /// A website's saved configuration: the file it was active in, its default document, .NET bridge and view-state keys.
    /// </summary>
    public class HccrEncryptedFilePayLoad
    {
        public string ActiveFilename { get; set; }
        public string DefaultDocument { get; set; }
        public bool dotNetBridgeStatus { get; set; }
        public string ValidationKey { get; set; }
        public string DecryptionKey { get; set; }
    }
}
