using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core.Data;
using BRARENEX.Workflow.Apis.Models.Organization;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The Office 365 packages: the subscriptions sold as an SKU's package carry the SKU's name.
    /// </summary>
    public static class LicensingHelper
    {
        /// <summary>
        /// Names each subscription of an SKU's package (its resource) after the SKU; false when there is no list.
        /// </summary>
        public static bool UpdatePackages(List<O365SubscriptionSkuDto> skus)
        {
            if (skus == null)
            {
                return false;
            }

            // on a connection of its own: the caller's unit of work is not committed
            using (var connection = Db.CreateConnection())
            {
                connection.Open();
                foreach (var sku in skus.Where(s => s.ResourceId != 0).GroupBy(s => s.ResourceId).Select(g => g.First()))
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = @"UPDATE ""o365subscription"" SET ""resourcename"" = @name
                            WHERE ""resourceid"" = @resourceId AND NOT ""isdeleted"" AND ""resourcename"" IS DISTINCT FROM @name";
                        command.Parameters.Add(Db.CreateParameter("name", sku.SkuName));
                        command.Parameters.Add(Db.CreateParameter("resourceId", sku.ResourceId));
                        command.ExecuteNonQuery();
                    }
                }
            }
            return true;
        }
    }

    /// <summary>
    /// What the notifications tell their readers.
    /// </summary>
    public static class NotificationsHelper
    {
        /// <summary>
        /// Where the customers manage their Office 365 licences (from the licensed SKUs).
        /// </summary>
        public static string LicensingPortalUrl { get; set; }
    }
}
