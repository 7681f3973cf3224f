using System.Collections.Generic;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A language (culture) a mailbox may take, as the mailbox pages offer it.
    /// </summary>
    public class SGlobalLanguageModel
    {
        public string Name { get; set; }
        public string legacyExchangeDN { get; set; }
        public string PrimarySmtpAddress { get; set; }
        public string Guid { get; set; }
    }
}
