/*
 * Holds one key-value pair record with its provider, owner and server ids, content fields and
 * creator details, layered on TemplateModel and without logic.
 */
using System;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.KeyValuePairVerification
{
    public class KeyValuePairVerificationModel:TemplateModel
    {
        public KeyValuePairVerificationModel()
        {
        }

        public int KeyValuePairId { get; set; }
        public String KeyValuePairName { get; set; }
        public String KeyValuePairPath { get; set; }
        public String KeyValuePairContent { get; set; }
        public String ProviderName { get; set; }
        /// <summary>
        /// Kept apart from KeyValuePairContent; this class neither copies nor compares the two.
        /// </summary>
        public String FileContents { get; set; }
        public int OwnerId { get; set; }
        public int ProviderId { get; set; }
        public int ServerId { get; set; }

        /// <summary>
        /// Template id, pair name and type, creator and fingerprint form a second group stored next
        /// to the fields above with no link enforced between them.
        /// </summary>
        public int OsTemplateId { get; set; }
        public string PairName { get; set; }
        public string PairType { get; set; }
        public int CreatedBy { get; set; }
        public string FingerPrint { get; set; }
        public string CreatedUserName { get; set; }
    }
}
