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

        /// <summary>
        /// 1 once the work the status describes has finished (a command run on a server), else 0;
        /// not a column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int IsCompleted { get; set; }
    }
}
