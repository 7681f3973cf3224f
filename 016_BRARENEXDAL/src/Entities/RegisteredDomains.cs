using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A registered domain.
    /// </summary>
    public class RegisteredDomains : BusinessBaseObject
    {
        public int RegisteredDomainId { get; set; }

        /// <summary>
        /// The customer the domain is registered for.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// The reseller (the user whose registrar account registered it).
        /// </summary>
        public int? EnomChannelId { get; set; }

        public int? TldId { get; set; }
        public int? CultureId { get; set; }
        public string SecondLevelDomain { get; set; }
        public string TopLevelDomain { get; set; }
        public int RegisterDuration { get; set; }
        public DateTime? RegistrationDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string OrderId { get; set; }
        public string NameServer1 { get; set; }
        public string NameServer2 { get; set; }
        public string LockStatus { get; set; }
        public bool IsDeleted { get; set; }

        /// <summary>
        /// The registrar orders made for the domain (not kept as a table).
        /// </summary>
        [NotMapped]
        public IList<object> DomainTransactions { get; set; }
    }
}
