namespace BRARENEX.Provisioning.Endpoints.LoggingService {
    
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LoggingService.ILoggingService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ILoggingService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoggingService/SetLoggingValues", ReplyAction="http://tempuri.org/ILoggingService/SetLoggingValuesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Logging.LoggingValuePdto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Logging.LoggingValuesPdto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetLoggingValues(BRARENEX.Common.Provisioning.Dtos.Logging.LoggingValuesPdto loggingValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoggingService/SetLoggingValues", ReplyAction="http://tempuri.org/ILoggingService/SetLoggingValuesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetLoggingValuesAsync(BRARENEX.Common.Provisioning.Dtos.Logging.LoggingValuesPdto loggingValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoggingService/GetLoggingValues", ReplyAction="http://tempuri.org/ILoggingService/GetLoggingValuesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Logging.LoggingValuesPdto GetLoggingValues();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoggingService/GetLoggingValues", ReplyAction="http://tempuri.org/ILoggingService/GetLoggingValuesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Logging.LoggingValuesPdto> GetLoggingValuesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoggingService/GetLogFileContents", ReplyAction="http://tempuri.org/ILoggingService/GetLogFileContentsResponse")]
        string GetLogFileContents(BRARENEX.Common.Provisioning.Dtos.Logging.LogFilePDto filePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoggingService/GetLogFileContents", ReplyAction="http://tempuri.org/ILoggingService/GetLogFileContentsResponse")]
        System.Threading.Tasks.Task<string> GetLogFileContentsAsync(BRARENEX.Common.Provisioning.Dtos.Logging.LogFilePDto filePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoggingService/DeleteLogFileContents", ReplyAction="http://tempuri.org/ILoggingService/DeleteLogFileContentsResponse")]
        short DeleteLogFileContents(BRARENEX.Common.Provisioning.Dtos.Logging.LogFilePDto filePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoggingService/DeleteLogFileContents", ReplyAction="http://tempuri.org/ILoggingService/DeleteLogFileContentsResponse")]
        System.Threading.Tasks.Task<short> DeleteLogFileContentsAsync(BRARENEX.Common.Provisioning.Dtos.Logging.LogFilePDto filePDto);
    }
}
