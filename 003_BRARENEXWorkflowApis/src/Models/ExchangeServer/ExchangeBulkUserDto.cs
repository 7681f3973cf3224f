/*
 * Holds one user of a bulk mailbox request: account details, plan, mailbox size and resource id,
 * with its result in Feasible, Feasibility, StatusMessage and IsCreated.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeBulkUserDto : StatusDto
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Password { get; set; }
        public string UserName { get; set; }
        public string EmailAddress { get; set; }
        public string Feasibility { get; set; }
        public string StatusMessage { get; set; }
        public string PlanId { get; set; }
        public bool Feasible { get; set; }
        public bool IsCreated { get; set; }
        public int MailboxSize { get; set; }
        public int CResourceId { get; set; }

        /// <summary>
        /// Both flags start false, so a new user counts as neither feasible nor created until
        /// checked.
        /// </summary>
        public ExchangeBulkUserDto()
        {
            Feasible = default(bool);
            IsCreated = default(bool);
        }

        /// <param name="emailAddress"></param>
        /// <param name="feasibility"></param>
        /// <param name="feasible"></param>
        public ExchangeBulkUserDto(string emailAddress, string feasibility, bool feasible)
        {
            // Sets only the feasibility result; the account fields stay null and the numbers zero.
            EmailAddress = emailAddress;
            Feasibility = feasibility;
            Feasible = feasible;
        }
    }
}
