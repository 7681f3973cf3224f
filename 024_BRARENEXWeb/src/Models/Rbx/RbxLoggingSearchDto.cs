namespace BRARENEX.Web.Models.Rbx
{
    public class RbxLoggingSearchDto
    {
        /// <summary>
        /// Zero is the default when no server is chosen.
        /// </summary>
        public int ServerId { get; set; } = 0;
        public string OperationType { get; set; }

        /// <summary>
        /// The backup (or, with IsRecovery, rebuild) job whose log is read.
        /// </summary>
        public System.Guid? JobId { get; set; }

        public bool IsRecovery { get; set; }
    }
}
