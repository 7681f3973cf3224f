/*
 * Logging endpoint contract: settings are written and read back as one LoggingValuesPdto, log
 * contents come back as a string, and deleting them returns a short.
 */
using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Logging;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    public interface ILoggingEndpoint : IDisposable
    {
        void ConnectTo(ServiceDetailDto serviceDetail);

        StatusPDto SetLoggingValues(LoggingValuesPdto loggingPdto);

        LoggingValuesPdto GetLoggingValues();

        string GetLogFileContents(LogFilePDto filePDto);

        short DeleteLogFileContents(LogFilePDto filePDto);
    }
}
