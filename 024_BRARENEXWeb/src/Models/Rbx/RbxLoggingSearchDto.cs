namespace BRARENEX.Web.Models.Rbx
{
    public class RbxLoggingSearchDto
    {
        /// <summary>
        /// Zero is the default when no server is chosen.
        /// </summary>
        public int ServerId { get; set; } = 0;
        public string OperationType { get; set; }
    }
}
