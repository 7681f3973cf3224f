/*
 * Holds one domain record linked to a mail domain, a provider and an owner, together with sort and
 * paging values. It declares IPagedRequest, so an instance can be passed wherever that contract is
 * expected. It has only auto-properties and a MapData override that does not read its row.
 */
using System.Data;
using Contracts;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class SpamExpertsDomain : BusinessBaseObject, IPagedRequest
    {
        public int SpamExpertsDomainId
        {
            get;
            set;
        }

        public int MailDomainId
        {
            get;
            set;
        }

        public string MailDomainName
        {
            get;
            set;
        }

        public int ProviderId
        {
            get;
            set;
        }

        public int OwnerId
        {
            get;
            set;
        }

        public string OwnerName
        {
            get;
            set;
        }

        public string ProviderName
        {
            get;
            set;
        }

        public string OneClickAccessURL
        {
            get;
            set;
        }

        public bool IsDeleted
        {
            get;
            set;
        }

        /// <summary>
        /// AddedBy and DeletedBy are nullable, so an unset or cleared value reads as null, while
        /// UpdatedBy reads as 0 when unset.
        /// </summary>
        public int? AddedBy
        {
            get;
            set;
        }

        public int? DeletedBy
        {
            get;
            set;
        }

        public string SortOrder
        {
            get;
            set;
        }

        public string SortBy
        {
            get;
            set;
        }

        /// <summary>
        /// CurrentPage and PageSize default to 0 and are not range-checked here, so whatever the
        /// caller assigns is passed on as is.
        /// </summary>
        public int CurrentPage
        {
            get;
            set;
        }

        public int PageSize
        {
            get;
            set;
        }
        public string Description { get; set; }
        public string HostName { get; set; }
        public string HostType { get; set; }
        public string Name { get; set; }
        public string UUID { get; set; }
        public int UpdatedBy { get; set; }


        /// <summary>
        /// Returns true and leaves every property as previously assigned, whatever row holds.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
