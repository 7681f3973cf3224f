/*
 * Carries the data for one operation configured on a control server, along with the paging and
 * sorting inputs used when such records are listed. Every member is a plain stored value. Getters
 * return exactly what setters wrote, with no validation, defaults or cross-field updates. Keeping
 * related fields consistent is therefore up to the caller, for example the flat ids and names
 * versus the nested ConfiguredOperation and ControlServer objects. The class derives from
 * BusinessBaseObject and declares IPagedRequest, so it can be passed wherever a paged request is
 * expected.
 */
namespace BRARENEX.DAL.Entities
{
    using System.Collections.Generic;
    using BRARENEX.DAL.Core.Base;
    using Contracts;

    public class ControlServersConfiguredOperations : BusinessBaseObject, IPagedRequest
    {
        /// <summary>
        /// Several integer ids sit side by side, such as the control server id, the server id and
        /// the configured-operation id. An id that was never set reads as 0, the int default.
        /// </summary>
        private int _ControlServerId;
        private string _ControlServerDisplayName;
        private int _ServerId;
        private string _ProvisioningServerDisplayName;
        private string _ProvisioningServerIP;
        private int _ControlServerOperationId;
        private int _ControlServerConfiguredOperationId;
        private string _OperationDisplayName;
        private string _OperationName;
        private string _EndPointUrl;
        private string _HTTPMethod;
        /// <summary>
        /// StartTime and Interval are nullable so that "not given" (null) stays distinct from a
        /// real 0. Readers need a HasValue check or a null-coalescing default before using them as
        /// numbers.
        /// </summary>
        private int? _StartTime;
        private int? _Interval;
        private bool _IsEnabled;
        private bool _IsTimeRequire;
        private bool _IsDefault;
        private bool _IsConfigured;
        private bool _IsAssignToAnyServer;
        private bool _ForAllProvisioningServers;
        private string _Flag;
        /// <summary>
        /// Paging and sorting are held in two sets: SortOrder, SortBy and CurrentPage here, and the
        /// auto-properties PageIndex and SortExpression at the end. Nothing copies values between
        /// the two sets, so callers must fill whichever set the consuming code reads.
        /// </summary>
        private string _SortOrder;
        private string _SortBy;
        private int _CurrentPage;
        private int _PageSize;
        /// <summary>
        /// IntervalValues starts as null, not as an empty list. Code that enumerates it must check
        /// for null first.
        /// </summary>
        private IList<int> _IntervalValues;
        private string _TaskName;
        private bool _IsGeneral;
        private bool _IsHidden;


        public int ControlServerId
        {
            get { return _ControlServerId; }
            set { _ControlServerId = value; }
        }

        public string ControlServerDisplayName
        {
            get { return _ControlServerDisplayName; }
            set { _ControlServerDisplayName = value; }
        }

        public int ServerId
        {
            get { return _ServerId; }
            set { _ServerId = value; }
        }

        public string ProvisioningServerDisplayName
        {
            get { return _ProvisioningServerDisplayName; }
            set { _ProvisioningServerDisplayName = value; }
        }

        public string ProvisioningServerIP
        {
            get { return _ProvisioningServerIP; }
            set { _ProvisioningServerIP = value; }
        }

        public int ControlServerOperationId
        {
            get { return _ControlServerOperationId; }
            set { _ControlServerOperationId = value; }
        }

        public int ControlServerConfiguredOperationId
        {
            get { return _ControlServerConfiguredOperationId; }
            set { _ControlServerConfiguredOperationId = value; }
        }

        public string OperationDisplayName
        {
            get { return _OperationDisplayName; }
            set { _OperationDisplayName = value; }
        }

        public string OperationName
        {
            get { return _OperationName; }
            set { _OperationName = value; }
        }

        public string EndPointUrl
        {
            get { return _EndPointUrl; }
            set { _EndPointUrl = value; }
        }

        public string HTTPMethod
        {
            get { return _HTTPMethod; }
            set { _HTTPMethod = value; }
        }

        public int? StartTime
        {
            set { _StartTime = value; }
            get { return _StartTime; }
        }

        public int? Interval
        {
            set { _Interval = value; }
            get { return _Interval; }
        }

        public bool IsEnabled
        {
            get { return _IsEnabled; }
            set { _IsEnabled = value; }
        }

        public bool IsTimeRequire
        {
            get { return _IsTimeRequire; }
            set { _IsTimeRequire = value; }
        }
        public bool IsDefault
        {
            get { return _IsDefault; }
            set { _IsDefault = value; }
        }
        public bool IsConfigured
        {
            get { return _IsConfigured; }
            set { _IsConfigured = value; }
        }
        public bool IsAssignToAnyServer
        {
            get { return _IsAssignToAnyServer; }
            set { _IsAssignToAnyServer = value; }
        }
        public bool ForAllProvisioningServers
        {
            get { return _ForAllProvisioningServers; }
            set { _ForAllProvisioningServers = value; }
        }
        public string Flag
        {
            get { return _Flag; }
            set { _Flag = value; }
        }
        public string SortOrder
        {
            get { return _SortOrder; }
            set { _SortOrder = value; }
        }
        public string SortBy
        {
            get { return _SortBy; }
            set { _SortBy = value; }
        }
        public int CurrentPage
        {
            get { return _CurrentPage; }
            set { _CurrentPage = value; }
        }
        public int PageSize
        {
            get { return _PageSize; }
            set { _PageSize = value; }
        }

        public IList<int> IntervalValues
        {
            get { return _IntervalValues; }
            set { _IntervalValues = value; }
        }
        public string TaskName
        {
            get { return _TaskName; }
            set { _TaskName = value; }
        }

        public bool IsGeneral
        {
            get { return _IsGeneral; }
            set { _IsGeneral = value; }
        }

        public bool IsHidden
        {
            get { return _IsHidden; }
            set { _IsHidden = value; }
        }

        public override bool MapData(System.Data.DataRow row)
        {
            return true;
        }

        /// <summary>
        /// These nested objects are independent of the flat fields above. Setting ControlServer
        /// does not change ControlServerId or ControlServerDisplayName, and setting those does not
        /// change ControlServer; the same holds for ConfiguredOperation.
        /// </summary>
        public ConfiguredOperation ConfiguredOperation { get; set; }
        public ControlServers ControlServer { get; set; }
        /// <summary>
        /// CreatedBy and ModifiedBy are plain ints that default to 0 when not set.
        /// </summary>
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int PageIndex { get; set; }
        public string SortExpression { get; set; }
    }
}
