namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// The recipients search as sent to the back end, whose pages count from Page.
    /// </summary>
    public class UserMailboxRecipientsServiceModel : UserMailboxRecipientsModel
    {
        public int Page { get => CurrentPage; set => CurrentPage = value; }
    }
}
