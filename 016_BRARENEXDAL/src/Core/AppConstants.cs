namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The names the CommonFunctions repositories pass: procedure names and parameter names, and the
    /// result code of a successful read.
    /// </summary>
    public static class AppConstants
    {
        #region Results

        public const int SuccessResult = 0;

        #endregion

        #region Procedures

        public const string ExchangeDistributionListAddOrUpdate = "exchangedistributionlistaddorupdate";
        public const string ExchangeDistributionListDelete = "exchangedistributionlistdelete";
        public const string ExchangeMailboxReportAddOrUpdate = "exchangemailboxreportaddorupdate";
        public const string CONTROLSERVERCONFIGUREDOPERATIONS_ADDORUPDATE = "controlserverconfiguredoperations_addorupdate";
        public const string CONTROLSERVERCONFIGUREDOPERATIONS_DELETE = "controlserverconfiguredoperations_delete";
        public const string CONTROLSERVERS_ADDORUPDATE = "controlservers_addorupdate";
        public const string CONTROLSERVERS_DELETE = "controlservers_delete";
        public const string EXCHANGEMAILBOXREPORTDELETE = "exchangemailboxreportdelete";
        public const string FTPUSERADDORUPDATE = "ftpuseraddorupdate";
        public const string FTPUSERDELETE = "ftpuserdelete";
        public const string GET_CONTROL_SERVERSCONFIGUREDOPERATIONS_DETAILSBYID = "get_control_serversconfiguredoperations_detailsbyid";
        public const string GET_CONTROL_SERVERSCONFIGUREDOPERATIONS_LIST = "get_control_serversconfiguredoperations_list";
        public const string GET_CONTROL_SERVERS_DETAILSBYID = "get_control_servers_detailsbyid";
        public const string GET_CONTROL_SERVERS_LIST = "get_control_servers_list";
        public const string GET_EXCHANGEDISTRIBUTIONLISTS = "get_exchangedistributionlists";
        public const string GET_EXCHANGEDISTRIBUTIONLIST_DETAILSBYID = "get_exchangedistributionlist_detailsbyid";
        public const string GET_EXCHANGEMAILBOXREPORTS = "get_exchangemailboxreports";
        public const string GET_EXCHANGEMAILBOXREPORT_DETAILSBYID = "get_exchangemailboxreport_detailsbyid";
        public const string GET_FTPUSERS = "get_ftpusers";
        public const string GET_FTPUSER_DETAILSBYID = "get_ftpuser_detailsbyid";

        #endregion

        #region Parameters

        public const string ParamCity = "@City";
        public const string ParamCompanyName = "@CompanyName";
        public const string ParamConfiguredOpertionId = "@ConfiguredOpertionId";
        public const string ParamControlServerId = "@ControlServerId";
        public const string ParamControlserverId = "@ControlserverId";
        public const string ParamControlserverconffigurdoperationId = "@ControlserverconffigurdoperationId";
        public const string ParamCountryName = "@CountryName";
        public const string ParamCreatedBy = "@CreatedBy";
        public const string ParamCustomerID = "@CustomerID";
        public const string ParamCustomerId = "@CustomerId";
        public const string ParamCustomerType = "@CustomerType";
        public const string ParamDeliveryTime = "@DeliveryTime";
        public const string ParamDescription = "@Description";
        public const string ParamDisplayName = "@DisplayName";
        public const string ParamDownloadBandwidth = "@DownloadBandwidth";
        public const string ParamDownloadRate = "@DownloadRate";
        public const string ParamEmailID = "@EmailID";
        public const string ParamEventTime = "@EventTime";
        public const string ParamExchangeDistributionListId = "@ExchangeDistributionListId";
        public const string ParamExchangeMailboxReportId = "@ExchangeMailboxReportId";
        public const string ParamFqdn = "@Fqdn";
        public const string ParamFromAddress = "@FromAddress";
        public const string ParamFtpUserId = "@FtpUserId";
        public const string ParamHomeDir = "@HomeDir";
        public const string ParamIsActive = "@IsActive";
        public const string ParamLocalIp = "@LocalIp";
        public const string ParamMaxDownloadFileSize = "@MaxDownloadFileSize";
        public const string ParamMaxUploadFileSize = "@MaxUploadFileSize";
        public const string ParamMessageId = "@MessageId";
        public const string ParamModifiedBy = "@ModifiedBy";
        public const string ParamName = "@Name";
        public const string ParamPageIndex = "@PageIndex";
        public const string ParamPageSize = "@PageSize";
        public const string ParamPassword = "@Password";
        public const string ParamRatioDownloadFiles = "@RatioDownloadFiles";
        public const string ParamRatioUploadFiles = "@RatioUploadFiles";
        public const string ParamReceiveTime = "@ReceiveTime";
        public const string ParamRecipientAddress = "@RecipientAddress";
        public const string ParamRemoteIp = "@RemoteIp";
        public const string ParamSendTime = "@SendTime";
        public const string ParamServerHostName = "@ServerHostName";
        public const string ParamServerIp = "@ServerIp";
        public const string ParamSiteId = "@SiteId";
        public const string ParamSortExpression = "@SortExpression";
        public const string ParamSortOrder = "@SortOrder";
        public const string ParamStateProvinceName = "@StateProvinceName";
        public const string ParamStatus = "@Status";
        public const string ParamSubject = "@Subject";
        public const string ParamType = "@Type";
        public const string ParamUploadBandwidth = "@UploadBandwidth";
        public const string ParamUploadRate = "@UploadRate";
        public const string ParamUserName = "@UserName";

        #endregion
    }
}
