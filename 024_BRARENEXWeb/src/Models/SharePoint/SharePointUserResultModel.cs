namespace BRARENEX.Web.Models.SharePoint
{
    /// <summary>
    /// The outcome of saving a site's user: its id (ResultCode, 0 when refused) and the back end's message.
    /// </summary>
    public class SharePointUserResultModel
    {
        public int ResultCode { get; set; }
        public string ResultMessages { get; set; }
    }
}
