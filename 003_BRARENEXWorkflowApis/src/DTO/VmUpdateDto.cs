namespace BRARENEX.Workflow.Apis.DTO
{
    /// <summary>
    /// What a change of a cloud machine keeps: its name, instance type and user name, by the
    /// machine's guid at the cloud.
    /// </summary>
    public class VmUpdateDto
    {
        public int CResourceId { get; set; }
        public string CloudMachineGuid { get; set; }
        public string DefaultName { get; set; }
        public bool IsActive { get; set; }
        public bool IsArchived { get; set; }
        public string VmInstanceType { get; set; }
        public string Username { get; set; }
    }
}
