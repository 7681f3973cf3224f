/*
 * Holds one server binding record: its name, protocol, endpoint, port, server IP, role and token,
 * plus ids for creator, last modifier, domain, organizational unit and mailbox. MapData returns
 * true without reading the row, so every property keeps its default (null or 0) unless callers
 * assign it.
 */
namespace BRARENEX.DAL.Entities
{
    #region References

    using BRARENEX.DAL.Core.Base;
    using System.Data;

    #endregion

    public class DefaultServerBinding: BusinessBaseObject
    {
        public string BindingName
        {
            get;
            set;
        }

        public string Protocol
        {
            get;
            set;
        }

        public string Endpoint
        {
            get;
            set;
        }

        /// <summary>
        /// Port is kept as text, so no numeric range is checked here.
        /// </summary>
        public string Port
        {
            get;
            set;
        }

        public int RoleId
        {
            get;
            set;
        }

        public string BindingToken
        {
            get;
            set;
        }

        public string ServerIp
        {
            get;
            set;
        }

        #region Constructor
        public DefaultServerBinding()
        {

        }
        #endregion

        public int CreatedBy { get; set; }
        public int DefaultServerBindingId { get; set; }
        public int DomainId { get; set; }
        public int ExchangeMailboxId { get; set; }
        public int LastModifiedBy { get; set; }
        public int OrgUnitId { get; set; }

        #region Methods

        public override bool MapData(DataRow row)
        { 
            return true;
        }
        #endregion
    }
}
