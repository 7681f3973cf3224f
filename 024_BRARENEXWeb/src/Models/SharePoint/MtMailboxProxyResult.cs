namespace BRARENEX.Web.Models.SharePoint
{
    /// <summary>
    /// The licence service's answer about a user's licence of a feature: ResultCode is one of
    /// Enums.ErrorCodes.SycnSharePointUserAPIResult, NoOfCount the days the licence has left and
    /// TrailLicences the trial licences among the user's.
    /// </summary>
    public class MtMailboxProxyResult
    {
        public int ResultCode { get; set; }
        public int NoOfCount { get; set; }
        public int TrailLicences { get; set; }
    }
}
