using System;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A bandwidth allowance given to an organization (bytes); the newest row is the one in force.
    /// </summary>
    public class OrganizationBandwidth
    {
        public int Id { get; set; }
        public int OrganizationId { get; set; }
        public DateTime CreatedOn { get; set; }
        public long BandwidthSize { get; set; }
        public long BandwidthLeft { get; set; }
    }

    /// <summary>
    /// A storage allowance given to an organization (bytes); the newest row is the one in force.
    /// </summary>
    public class OrganizationStorage
    {
        public int Id { get; set; }
        public int OrganizationId { get; set; }
        public DateTime CreatedOn { get; set; }
        public long StorageSize { get; set; }
        public long StorageLeft { get; set; }
    }

    /// <summary>
    /// A period an organization subscribes for; the newest one is the one in force.
    /// </summary>
    public class OrganizationSubscriberPeriod
    {
        public int Id { get; set; }
        public int OrganizationId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
