/*
 * Carries one application service name and whether it is assigned, defaulting to assigned.
 */
namespace BRARENEX.Web.Models.Skype
{
    public class SkypeApplicationServiceModel
    {
        public string ApplicationServiceName { get; set; }
        public bool IsAssigned { get; set; } = true;
    }
}
