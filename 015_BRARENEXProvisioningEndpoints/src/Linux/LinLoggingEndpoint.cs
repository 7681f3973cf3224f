/*
 * Serves as the Linux logging endpoint. Reading and setting logging values and reading a log file
 * return null, deleting log contents returns 0, and ConnectTo and Dispose do nothing.
 */
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Logging;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Provisioning.Endpoints.Linux
{
    public  class LinLoggingEndpoint : ILoggingEndpoint
    {
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
        }

        public StatusPDto SetLoggingValues(LoggingValuesPdto loggingPdto)
        {
            return null;
        }

        public LoggingValuesPdto GetLoggingValues()
        {
            return null;
        }

        public string GetLogFileContents(LogFilePDto filePDto)
        {
            return null;
        }

        public short DeleteLogFileContents(LogFilePDto filePDto)
        {
            // Gives 0 for any filePDto, including null.
            return 0;
        }

        public void Dispose()
        {
        }
    }
}
