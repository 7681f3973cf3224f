/*
 * Holds a virtual machine's details as plain settable properties, along with sort and paging
 * values, on top of BusinessBaseObject and the IPagedRequest contract. Nothing in the class reads,
 * checks or derives these values, and MapData, its only method, leaves them untouched.
 */
using System.Data;
using BRARENEX.DAL.Core.Base;
using Contracts;

namespace BRARENEX.DAL.Entities {
    /// <summary>
    /// Entity CloudVirtualMachine
    /// </summary>

    public class CloudVirtualMachine
        : BusinessBaseObject, IPagedRequest {

        #region Public Attributes
        public int ServerId { get; set; }
        public int VirtualMachineId { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// The GUID is stored as a string, so it keeps whatever format the caller sets and is never
        /// parsed or checked here.
        /// </summary>
        public string VirtualMachineGuid { get; set; }
        public string OwnerName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public int OsTemplateId { get; set; }
        public string OsTemplate { get; set; }
        public string OsAdminName { get; set; }
        public string OsAdminPassword { get; set; }
        public int RamSize {  get; set; }
        public int HardDriveSize {  get; set; }
        public int CpuCores {  get; set; }
        public int CResourceId {  get; set; }
        public string VirtualHardDrivePath {  get; set; }
        public string SourceVhdPath {  get; set; }
        public string VmStatus {  get; set; }
        public string IpAddress {  get; set; }
        public int ProviderId {  get; set; }
        public int ServerRoleId {  get; set; }
        public string Flag {  get; set; }
        public int LastOperationId {  get; set; }
        public int LastOperationJobId {  get; set; }
        public string LastVmJobId {  get; set; }
        /// <summary>
        /// Boolean flags such as this one start as false on a new instance and stay false until
        /// they are set.
        /// </summary>
        public bool VmLastJobCompleted {  get; set; }
        public string OperationName {  get; set; }
        public string NewStatus {  get; set; }
        public string ErrorCode {  get; set; }
        public string ErrorReason {  get; set; }
        public bool OwnerFree {  get; set; }
        public string ServerIp {  get; set; }
        public string Status {  get; set; }
        public string GuestOsName {  get; set; }
        public string OsTemplatePassword {  get;set; }
        public string ProviderName { get; set; }
        public bool ExactNameMatch { get; set; }
        public bool OwnerOnlyMachines { get; set; }
        public bool UpdateProgress { get; set; }
        /// <summary>
        /// AddedBy and ModifiedBy are nullable, so they can hold no value at all, while the plain
        /// int properties fall back to 0 when unset.
        /// </summary>
        public int? AddedBy { get; set; }
        
        public string ServerName { 
            get;
            set;
        }        
        public int OrganizationId {
            get;
            set;
        }
        public string SubscriptionId { get ; set ; }
        public string PlatForm {
            get;
            set;
        }
        public string PlatformName {
            get;
            set;
        }
        public string Region { get; set; }
        public bool IsWindows { get; set; }
        /// <summary>
        /// Overrides the base mapping hook without touching the row, so a call changes no property
        /// and returns true for any row, null included.
        /// </summary>
        public override bool MapData(DataRow row){
            
            return true;
        }
        /// <summary>
        /// Sort and paging values are kept exactly as given, with no check that CurrentPage or
        /// PageSize is positive.
        /// </summary>
        public string SortOrder { get; set; }
        public string SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int? ModifiedBy { get; set; }
       #endregion
    }
}
