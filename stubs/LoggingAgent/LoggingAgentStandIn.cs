// Stand-in for the logging agent of a managed server (the agent behind ILoggingService that
// WinLoggingEndpoint calls over WCF). It keeps the logging values it is given in memory, and reads and
// empties the log files of the machine it runs on (a Windows path names the same path here, its
// backslashes read as this machine's separator): a file that is not there reads as empty text and is
// not emptied (0; 1 when it was).
using System.IO;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Logging;
using BRARENEX.Provisioning.Endpoints.LoggingService;

namespace BRARENEX.Stubs.LoggingAgent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class LoggingAgentStandIn : ILoggingService
    {
        private LoggingValuesPdto _loggingValues = new LoggingValuesPdto();

        public StatusPDto SetLoggingValues(LoggingValuesPdto loggingValues)
        {
            _loggingValues = loggingValues;
            return new StatusPDto { IsSucceed = true };
        }

        public Task<StatusPDto> SetLoggingValuesAsync(LoggingValuesPdto loggingValues)
        {
            return Task.FromResult(SetLoggingValues(loggingValues));
        }

        public LoggingValuesPdto GetLoggingValues()
        {
            return _loggingValues;
        }

        public Task<LoggingValuesPdto> GetLoggingValuesAsync()
        {
            return Task.FromResult(GetLoggingValues());
        }

        public string GetLogFileContents(LogFilePDto filePDto)
        {
            var path = LocalPath(filePDto);
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        public Task<string> GetLogFileContentsAsync(LogFilePDto filePDto)
        {
            return Task.FromResult(GetLogFileContents(filePDto));
        }

        public short DeleteLogFileContents(LogFilePDto filePDto)
        {
            var path = LocalPath(filePDto);
            if (!File.Exists(path))
            {
                return 0;
            }
            File.WriteAllText(path, "");
            return 1;
        }

        public Task<short> DeleteLogFileContentsAsync(LogFilePDto filePDto)
        {
            return Task.FromResult(DeleteLogFileContents(filePDto));
        }

        private static string LocalPath(LogFilePDto filePDto)
        {
            return (filePDto.FilePath ?? "").Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
