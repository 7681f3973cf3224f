/*
 * Pairs four integer ids and a server name with the paging state inherited from PaginationModel;
 * the class has no logic of its own.
 */
using System;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ExchangeServer
{
    public class MailboxReportSearchModel:PaginationModel
    {
        public MailboxReportSearchModel()
        {
            
        }

        /// <summary>
        /// Unset ids stay 0, so an omitted filter and an explicit zero look the same.
        /// </summary>
        public int ServerRoleId { get; set; }
        public int MailDomainId { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public String ServerName { get; set; }
    }
}
