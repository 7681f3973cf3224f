namespace BRARENEX.Workflow.Amazon.Models.ActiveDirectory
{
    /// <summary>
    /// An object of a directory (user, contact or group), named by its distinguished name.
    /// </summary>
    public class ActiveDirectoryObject
    {
        public string DistinguishedName { get; set; }
    }
}
