using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Entities
{
    public partial class SkypeGroup
    {
        /// <summary>
        /// The login the response group's service works with.
        /// </summary>
        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// The Exchange Web Services address and login the agents' calendars are read with.
        /// </summary>
        public string EwsUrl { get; set; }

        public string EwsLogin { get; set; }

        public string EwsPassword { get; set; }

        /// <summary>
        /// How long a call rings an agent (seconds), how calls are routed to the agents and how the agents
        /// take part.
        /// </summary>
        public int AgentAlertTime { get; set; }

        public string RoutingMethod { get; set; }

        public string ParticipationPolicy { get; set; }
    }

    /// <summary>
    /// A Skype server a response group is on.
    /// </summary>
    public class SkypeGroupServer
    {
        [Key]
        public int SkypeServerId { get; set; }

        public int ResponseGroupId { get; set; }

        public int OrganizationId { get; set; }

        public string ServerName { get; set; }

        public string Ip { get; set; }

        public string Username { get; set; }
    }
}
