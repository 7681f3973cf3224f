/*
 * ServerModel holds one server's identity, login, license and backup or restore state for the web
 * views, and works out display text from those raw fields. The WorkServer constructor copies five
 * values and leaves everything else at its default. Validation attributes check the IP format
 * against Platform and mark the name, user and password fields. The backup display properties read
 * RbxLastBackupStatus, RbxOperationPercentage, IsRentalLicense and OnPremises together.
 * StatusWithIcon builds on LastBackupStatusDisplay and falls back to Status.
 */
namespace BRARENEX.Web.Models.Servers
{
    #region Namespace

    using BRARENEX.Web.Attributes.Validation;
    using BRARENEX.Web.Attributes.Validation.Enums;
    using BRARENEX.Web.Models.Shared;
    using System;
    using System.ComponentModel.DataAnnotations;
    using static BRARENEX.Web.Common.Localizer;

    #endregion

    public class ServerModel : TemplateModel
    {
        #region Constructors

         /// <summary>
         /// Leaves every property at its default, so PhysicalServer, IsPrimary, IsSelected and
         /// OnPremises start true and SupportPlanDate starts empty.
         /// </summary>
         public ServerModel()
        {

        }  

        /// <summary>
        /// A server of the host the user works on, for a list to choose from.
        /// </summary>
        public ServerModel(BRARENEX.Web.Common.Helpers.WorkServer server)
        {
            // Only these five values come from the WorkServer; credentials, license and backup
            // fields keep their defaults.
            ServerId = server.ServerId;
            SystemName = server.SystemName;
            ServerIp = server.ServerIp;
            Platform = server.Platform;
            Status = server.Status;
        }

        #endregion

        #region Properties

        private CaptionDelegate Caption { get; set; }

        public int ServerId { get; set; }

        public string SystemName { get; set; }

        public string Platform { get; set; }
        /// <summary>
        /// Reads Platform directly, so Platform must be set before this is read or the call throws.
        /// </summary>
        public string PlatformUCase { get { return Platform.ToUpper(); } }

        public string RolesType { get; set; }

        [RegularExpressionIfAttribute(@"^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$", "Platform", Operator.EqualTo, "windows", "add-server", "JS1")]
        public string ServerIp { get; set; }

        public string Providers { get; set; }

        public bool PhysicalServer { get; set; } = true;

        public string SystemNameWithIp { get { return string.IsNullOrEmpty(ServerIp) ? SystemName : string.Format("{0} ({1})", SystemName, ServerIp); } }

        public string DisplayProviders { get { return this.Providers != null ? string.Join(", ", this.Providers) : "N/A"; } }

        /// <summary>
        /// Only null becomes "N/A"; an empty IP passes through as empty, unlike SystemNameWithIp,
        /// which tests for null or empty.
        /// </summary>
        public string DisplayServerIp { get { return this.ServerIp == null ? "N/A" : this.ServerIp; } }

        public string Status { get; set; }

        public string BuildNumber { get; set; }

        [LocalizedRequired("add-server", "JS4")]
        public string DisplayName { get; set; }

        [LocalizedRequired("add-server", "JS2")]
        public string UserName { get; set; }

        [LocalizedRequired("add-server", "JS3")]
        [UIHint("Password")]
        public string UserPassword { get; set; }

        public bool IsPrimary { get; set; } = true;

        public int ServerRoleId { get; set; }

        public int RoleId { get; set; }

        public DateTime? ReleaseDate { get; set; }

        public bool IsSelected { get; set; } = true;

        public string LicenseStatus { get; set; }

        public string LicenseStatusDisplay
        {
            get
            {
                return LicenseStatus;
            }
        }

        public int UsedQuantity { get; set; }

        public bool OnPremises { get; set; } = true;

        public string SoftAdminPath { get; set; }

        public string RbxBackupFrequency { get; set; }

        /// <summary>
        /// Zero makes LastBackupStatusDisplay return the raw status; any other value lets the
        /// progress percentage be appended.
        /// </summary>
        public int IsRentalLicense { get; set; } = 0;
        public string BackupFrequencyDisplay { get { return string.IsNullOrEmpty(this.RbxBackupFrequency) ? "N/A" : RbxBackupFrequency; } }

        public DateTime? RbxLastBackupTime { get; set; }

        /// <summary>
        /// A set time is formatted by DateTime's default ToString, so the text follows the current
        /// culture.
        /// </summary>
        public string BackupTimeDisplay { get { return this.RbxLastBackupTime == null ? "N/A" : RbxLastBackupTime.ToString(); } }

        public string SupportPlanDate { get; set; } = "";

        /// <summary>
        /// Turns the "N/A" marker into an empty string and passes any other value, including the
        /// empty default, unchanged.
        /// </summary>
        public string SupportPlanRealDate { get { return SupportPlanDate == "N/A" ? "" : SupportPlanDate; } }

        public string RbxLastBackupStatus { get; set; }

        public string RbxRestoreStatus { get; set; }
        public int RbxOperationPercentage { get; set; } = 0;

        public DateTime? RbxRestoreTime { get; set; }

        public string LastBackupStatusDisplay
        {
            get
            {
                if (this.IsRentalLicense == 0) return RbxLastBackupStatus;

                // The percentage is left off when no operation is running (0 or 100), for
                // on-premises servers, and for finished states. OnPremises defaults to true, so it
                // only shows when that flag is cleared.
                if (RbxOperationPercentage == 0
                    || RbxOperationPercentage == 100
                    || OnPremises == true
                    || RbxLastBackupStatus == "Not taken"
                    || RbxLastBackupStatus == "Failed"
                    || RbxLastBackupStatus == "Completed"
                    || RbxLastBackupStatus == ServerSourceModel.RestoreStatus.Aborted.ToString()
                    || RbxLastBackupStatus == ServerSourceModel.RestoreStatus.Failed.ToString())
                    return RbxLastBackupStatus;

                // For example, a rental license with status "Running", 40 percent and OnPremises
                // false gives "Running\n40 %".
                return RbxLastBackupStatus + "\n" + RbxOperationPercentage.ToString() + " %";
            }
        }

        public bool DisableBackupButton
        {
            get
            {
                // True for a null status and for ConnectionFailed, Failed, Completed and Aborted.
                // NotTaken counts only at 0 percent, so NotTaken at 25 gives false.
                return this.RbxLastBackupStatus == null ||
                    this.RbxLastBackupStatus == ServerSourceModel.BackupRestoreStatus.ConnectionFailed.ToString() ||
                    (this.RbxLastBackupStatus == ServerSourceModel.BackupRestoreStatus.NotTaken.ToString() && this.RbxOperationPercentage == 0) ||
                    this.RbxLastBackupStatus == ServerSourceModel.BackupRestoreStatus.Failed.ToString() ||
                    this.RbxLastBackupStatus == ServerSourceModel.BackupRestoreStatus.Completed.ToString() ||
                    this.RbxLastBackupStatus == ServerSourceModel.BackupRestoreStatus.Aborted.ToString();
            }
        }

        /// <summary>
        /// Returns HTML markup, so the view has to output it without encoding for the link and icon
        /// to render.
        /// </summary>
        public string StatusWithIcon
        {
            get
            {
                // Only For Physical Server
                if (this.PhysicalServer)
                {
                    if (this.RbxLastBackupStatus == ServerSourceModel.BackupRestoreStatus.ConnectionFailed.ToString()) return this.RbxLastBackupStatus + " <a class=\"dialog_anchor success-retry-info\" id=\"die-dialog-simple-2\" href=\"#\" style=\"float:right;\"> <i class=\"ti-server icon_size\"></i> </a>";
                    // The link points to ../RoboCopyLogs/ followed by this server's id, e.g.
                    // ../RoboCopyLogs/42.
                    if (this.RbxLastBackupStatus == ServerSourceModel.BackupRestoreStatus.Completed.ToString()) return this.RbxLastBackupStatus + " <a class=\"dialog_anchor success-retry-info\" href=\"../RoboCopyLogs/" + this.ServerId + "\" style=\"float:right;\"> <i class=\"ti-file icon_size\"></i> </a>";
                    // Compares the display form rather than the raw status, and also matches when
                    // the restore status is Failed even if the backup status is not.
                    if (this.LastBackupStatusDisplay == ServerSourceModel.BackupRestoreStatus.Failed.ToString() ||
                        this.RbxRestoreStatus == ServerSourceModel.RestoreStatus.Failed.ToString()) return this.LastBackupStatusDisplay + " <a class=\"dialog_anchor success-retry-info\" id=\"die-dialog-simple-2\" href=\"#\" style=\"float:right;\"> <i class=\"ti-server icon_size\"></i> </a>";
                }
                // Servers that are not physical, and statuses that match none of the checks above,
                // show the plain Status.
                return this.Status;
            }
        }

        #endregion

        #region Backup

        /// <summary>
        /// The server's backup settings and its backup log, shown on its backup page.
        /// </summary>
        public BRARENEX.Web.Models.Rbx.RbxSettingsModel Settings { get; set; }

        public BRARENEX.Web.Models.Rbx.RbxLoggingsModel Logging { get; set; }

        #endregion
    }
}
