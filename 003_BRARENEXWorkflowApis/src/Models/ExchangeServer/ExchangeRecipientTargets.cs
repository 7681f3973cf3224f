using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// A recipient named in a request: its address and display name.
    /// </summary>
    public interface IExchangeRecipient
    {
        string EmailAddress { get; }

        string DisplayName { get; }
    }

    public static class ExchangeRecipientListExtensions
    {
        private class Recipient : IExchangeRecipient
        {
            public string EmailAddress { get; set; }

            public string DisplayName { get; set; }
        }

        /// <summary>
        /// The recipients a list names: its ExchangeRecipients, then the addresses of its RecipientList.
        /// </summary>
        public static List<T> ToList<T>(this ExchangeRecipientListDto list) where T : class, IExchangeRecipient
        {
            var recipients = (list.ExchangeRecipients ?? new List<ExchangeRecipientDto>()).Select(r => new Recipient { EmailAddress = r.EmailAddress, DisplayName = r.DisplayName })
                .Concat((list.RecipientList ?? new List<string>()).Select(a => new Recipient { EmailAddress = a, DisplayName = a }));
            return recipients.Where(r => !string.IsNullOrEmpty(r.EmailAddress)).Cast<T>().ToList();
        }
    }
}
