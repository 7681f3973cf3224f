namespace BRARENEX.Web.Models.User
{
    /// <summary>
    /// This class used to represent user's disable option   
    /// </summary>
    public class UserDisableOptionModel 
    {
        /// <summary>
        /// DisableOption is free text; no set of allowed values is enforced in this model.
        /// </summary>
        public string DisableOption { get; set; }
    }
}
