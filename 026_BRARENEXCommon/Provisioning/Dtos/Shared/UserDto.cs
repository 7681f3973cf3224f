namespace BRARENEX.Common.Provisioning.Dtos.Shared
{
    /// <summary>
    /// A user as a provisioning agent describes the holder of a line URI: the emergency location given to
    /// the user (its number and name).
    /// </summary>
    public class UserDto
    {
        public int? LocationNumber { get; set; }
        public string Location { get; set; }
    }
}
