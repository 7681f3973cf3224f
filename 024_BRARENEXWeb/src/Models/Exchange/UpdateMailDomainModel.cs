using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
namespace BRARENEX.Web.Models.Exchange
{
	/// <summary>
	/// Class UpdateMailDomainModel.
	/// </summary>
	public class UpdateMailDomainModel:StatusModel
	{
		/// <summary>
		/// The _mail domain identifier
		/// </summary>
		private int _mailDomainId;
		/// <summary>
		/// Gets or sets the mail domain id.
		/// </summary>
		/// <value>The mail domain id.</value>
		public int MailDomainId { get => _mailDomainId; set => _mailDomainId = value; }
		/// <summary>
		/// The _mail domain type
		/// </summary>
		private string _mailDomainType;
		/// <summary>
		/// Gets or sets the type of the mail domain.
		/// </summary>
		/// <value>The type of the mail domain.</value>
		public string MailDomainType { get => _mailDomainType; set => _mailDomainType = value; }
		/// <summary>
		/// The _is disabled
		/// </summary>
		private bool _isDisabled;
		/// <summary>
		/// Gets or sets a value indicating whether this instance is disabled.
		/// </summary>
		/// <value><c>true</c> if this instance is disabled; otherwise, <c>false</c>.</value>
		public bool IsDisabled { get => _isDisabled; set => _isDisabled = value; }
	}
}
