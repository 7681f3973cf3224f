namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// What a JSON action answers: the result of the call and the status of the page.
    /// </summary>
    public class DataModel
    {
        public object Data { get; set; }
        public StatusModel StatusModel { get; set; }
    }
}
