using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The mail traffic and storage of an account as last read from Exchange; TotalRecords is the
    /// size of the whole paged result.
    /// </summary>
    public class Bandwidth : BusinessBaseObject
    {
        public int Id { get; set; }
        public int AccountId { get; set; }
        public int InAttachment { get; set; }
        public int OutAttachment { get; set; }
        public int InMailCount { get; set; }
        public int OutMailCount { get; set; }
        public int MailBoxStorageUsed { get; set; }
        public int SpamEmailBoxStorageUsed { get; set; }
        public DateTime ExchangeLastModified { get; set; }
        public int TotalRecords { get; set; }
    }
}
