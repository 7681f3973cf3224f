/*
 * Defines six statistics entities derived from StatsBase, each a set of settable properties. Each
 * MapData override returns true without reading the DataRow it receives. As a result, calling
 * MapData leaves every property at its default (0, null, false or DateTime.MinValue). Values must
 * therefore be assigned through the setters directly.
 */
using System;
using System.Data;

namespace BRARENEX.DAL.Entities
{
    public class ServerStats : StatsBase
    {
        #region Methods - Overrides

        /// <summary>
        /// Returns true for any row, including null, because the row is never dereferenced.
        /// </summary>
        public override bool MapData(DataRow row)
        {
 	        return true;
        }

        #endregion

        #region Properites

        /// <summary>
        /// Stays false unless a caller sets it, since MapData copies nothing from the row.
        /// </summary>
        public bool AnyRoleConfigured { get; set; }

        #endregion
    }

    public class PlansStats : StatsBase
    {        
        #region Methods - Overrides
        /// <summary>
        /// Like the other overrides, this ignores the row's columns, so the plan counts below
        /// remain 0 after mapping.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
        #endregion

        #region Properties

        public int UserId { get; set; }
        public int PurchasedPlans { get; set; }
        public int SoldPlans { get; set; }
        public int SuspendedPlans { get; set; }
        public int TotalMyPlans { get; set; }
        #endregion
    }

    public class TroubleTicketsStats : StatsBase
    {
        #region Methods - Overrides
        public override bool MapData(DataRow row)
        {
            return true;
        }
        #endregion

        #region Properites

        public int TicketId { get; set; }
        public string TicketNumber { get; set; }
        public int FromUserId { get; set; }
        public int ToUserId { get; set; }
        public int UserId { get; set; }
        public string Subject { get; set; }
        public string Details { get; set; }
        public string TicketStatus { get; set; }
        public string Category { get; set; }
        public string Priority { get; set; }
        /// <summary>
        /// DateTime is a value type, so an instance that was never assigned holds DateTime.MinValue
        /// here and in DateModified, not null.
        /// </summary>
        public DateTime IssueDate { get; set; }
        public DateTime DateModified { get; set; }
        public bool SendEmail { get; set; }
        public string ClientName { get; set; }
        public string Flag { get; set; }
        public int TotalResponses { get; set; }
        #endregion
    }

    public class ServerRolesStats : StatsBase
    {
        #region Methods - Overrides
        public override bool MapData(DataRow row)
        {
            return true;
        }
        #endregion

        #region Properties

        public string RoleName { get; set; }
        public int Count { get; set; }
        #endregion
    }

    public class PanelStats : StatsBase
    {        
        #region Methods - Overrides
        /// <summary>
        /// Returns true without populating any counter, so a PanelStats built through MapData
        /// reports 0 for all eight totals.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
        #endregion

        #region Properties

        public int Customers { get; set; }
        public int StaffMembers { get; set; }
        public int ServicePlans { get; set; }
        public int SoldPlans { get; set; }
        public int Messages { get; set; }
        public int ClientTickets { get; set; }
        public int MyTickets { get; set; }
        public int SubscribedPlans { get; set; }
        #endregion
    }

    public class UsersWebsitesStats : StatsBase
    {
        #region Methods - Overrides
        public override bool MapData(DataRow row)
        {
            return true;
        }
        #endregion

        #region Properites

        /// <summary>
        /// Strings here stay null until assigned, so readers of UserName, WebsiteName or RootPath
        /// must handle null.
        /// </summary>
        public string UserName { get; set; }
        public string WebsiteName { get; set; }
        public string RootPath { get; set; }
        #endregion
    }
}
