/*
 * View models for credit card types: one type's details with its gateway assignment, and a list of
 * types with a total record count, both inheriting StatusModel.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Gateway
{
	public class CreditCardTypeDisplayModel : StatusModel
	{
		public int CreditCardTypeId { get; set; }
		public string CreditCardTypeSystemName { get; set; }
		public string CreditCardTypeDisplayName { get; set; }
		public string RegularExpression { get; set; }
		public string RegularExpression2 { get; set; }
		/// <summary>
		/// Starts true, so a model built without setting it reads as assigned.
		/// </summary>
		public bool IsAssign { get; set; } = true;
		public int AssignToGateway { get; set; }
		public string AssignToGatewayName { get; set; }
	}

	public class CreditCardTypesDisplayModel : StatusModel
	{
		/// <summary>
		/// Holds CreditCardTypeModel items, not the display type declared above.
		/// </summary>
		public IList<CreditCardTypeModel> CreditCardTypes { get; set; }
		public int TotalRecords { get; set; }
	}
}
