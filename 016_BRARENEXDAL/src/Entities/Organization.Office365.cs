using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The organization as its Office 365 renewal notices know it: whether it is active and its subscriptions.
    /// </summary>
    public partial class Organization
    {
        private List<O365Subscription> _subscriptions;

        public bool IsActive { get; set; } = true;

        /// <summary>
        /// The organization's Office 365 subscriptions not deleted (read once, in the current scope or its own).
        /// </summary>
        [NotMapped, System.Xml.Serialization.XmlIgnore]
        public List<O365Subscription> Subscriptions =>
            _subscriptions ?? (_subscriptions = new UnitOfWork().FindBy<O365Subscription>(s => s.OrganizationId == OrganizationId && !s.IsDeleted));
    }
}
