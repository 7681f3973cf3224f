using System.Data;
using System.Xml.Serialization;

namespace BRARENEX.DAL
{
    using BRARENEX.DAL.Core.Base;
	
	/// <summary>
    /// Represents a LogRotation business entity.
    /// </summary>
	public class LogRotation : BusinessBaseObject
	{
		#region Properties
        private int _logRotationId;
		public int LogRotationId 
		{
			get { return _logRotationId; }
			set { _logRotationId = value; }
		}
        private int _ownerId;
		public int OwnerId 
		{
			get { return _ownerId; }
			set { _ownerId = value; }
		}
        /// <summary>
        /// The string is stored as given, and nothing in this class checks it against a fixed set
        /// of condition names.
        /// </summary>
        private string _conditionType;
		public string ConditionType 
		{
			get { return _conditionType; }
			set { _conditionType = value; }
		}
        private string _actionType;
		public string ActionType 
		{
			get { return _actionType; }
			set { _actionType = value; }
		}
        /// <summary>
        /// Like the other limits, this is a plain int with no range check here, so zero or negative
        /// values are kept as they are.
        /// </summary>
        private int _sizeLimit;
		public int SizeLimit 
		{
			get { return _sizeLimit; }
			set { _sizeLimit = value; }
		}
        private int _daysLimit;
		public int DaysLimit 
		{
			get { return _daysLimit; }
			set { _daysLimit = value; }
		}
        private int _fileCountLimit;
		public int FileCountLimit 
		{
			get { return _fileCountLimit; }
			set { _fileCountLimit = value; }
		}
        private int _addedBy;
		public int AddedBy 
		{
			get { return _addedBy; }
			set { _addedBy = value; }
		}
        private int _modifiedBy;
		public int ModifiedBy 
		{
			get { return _modifiedBy; }
			set { _modifiedBy = value; }
		}
        public string AdminUser { get; set; }
        public System.DateTime AppliedBeginDate { get; set; }
        public System.DateTime AppliedDate { get; set; }
        public System.DateTime AppliedEndDate { get; set; }
        public string IPAdress { get; set; }
        public System.DateTime LastDate { get; set; }
        public System.DateTime LastEndDate { get; set; }
        public System.DateTime LastStartDate { get; set; }

        /// <summary>
        /// The server whose websites' logs are rotated, how (active, archived logs kept for
        /// MaxLogAge days, logs over MaxLogSizeMb archived, sent to the remote log host), when it
        /// runs by itself (AutomaticChecked, every AutomaticHour hours and AutomaticMinutes minutes)
        /// and when it last ran.
        /// </summary>
        public int ServerId { get; set; }
        public bool Active { get; set; }
        public int MaxLogAge { get; set; }
        public int MaxLogSizeMb { get; set; }
        public bool HasRemoteLogging { get; set; }
        public bool AutomaticChecked { get; set; }
        public int AutomaticHour { get; set; }
        public int AutomaticMinutes { get; set; }
        public System.DateTimeOffset CreatedDate { get; set; }
        public System.DateTimeOffset? LastLogRotationRun { get; set; }
        public bool IsDeleted { get; set; }

        private LogRotationServer _server;

        /// <summary>
        /// The server, read when first asked for.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public LogRotationServer Server
        {
            get { return _server ?? (_server = LogRotationServer.Of(ServerId)); }
            set { _server = value; }
        }
		#endregion

		#region Methods
		/// <summary>
		/// MapData reads nothing from the row and always reports success, so a LogRotation built
		/// through this path keeps its default values: zero for every number and null for both type
		/// strings.
		/// </summary>
		public override bool MapData(DataRow row)
		{
			return true;
		}
		#endregion
	}
}
