namespace BRARENEX.Provisioning.Endpoints.LoggingService
{
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.Logging;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
    public class LoggingServiceClient : ClientBase<ILoggingService>, ILoggingService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoggingServiceClient()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoggingServiceClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoggingServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoggingServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoggingServiceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusPDto SetLoggingValues(LoggingValuesPdto loggingValues)
        {
            return base.Channel.SetLoggingValues(loggingValues);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<StatusPDto> SetLoggingValuesAsync(LoggingValuesPdto loggingValues)
        {
            return base.Channel.SetLoggingValuesAsync(loggingValues);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoggingValuesPdto GetLoggingValues()
        {
            return base.Channel.GetLoggingValues();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<LoggingValuesPdto> GetLoggingValuesAsync()
        {
            return base.Channel.GetLoggingValuesAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLogFileContents(LogFilePDto filePDto)
        {
            return base.Channel.GetLogFileContents(filePDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> GetLogFileContentsAsync(LogFilePDto filePDto)
        {
            return base.Channel.GetLogFileContentsAsync(filePDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public short DeleteLogFileContents(LogFilePDto filePDto)
        {
            return base.Channel.DeleteLogFileContents(filePDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<short> DeleteLogFileContentsAsync(LogFilePDto filePDto)
        {
            return base.Channel.DeleteLogFileContentsAsync(filePDto);
        }
    }
}
