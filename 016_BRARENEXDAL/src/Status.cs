namespace BRARENEX.DAL
{
    /// <summary>
    /// A status code the back end answers with, and its text.
    /// </summary>
    public class Status
    {
        public int StatusId { get; set; }

        public int StatusCode { get; set; }

        public string Description { get; set; }
    }
}
