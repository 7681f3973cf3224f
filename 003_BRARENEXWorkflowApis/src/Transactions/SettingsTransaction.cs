using BRARENEX.Workflow.Apis.Models.Gateway;
using BRARENEX.Workflow.Apis.Models.Setting;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Every query here is a stub that returns null, so callers and the Web API layer must handle a
    /// null result instead of an empty list.
    /// </summary>
    public class SettingsTransaction : TransactionBase, ISettingsTransaction
    {
        /// <summary>
        /// The empty default for langName is passed through unused, since the body never reads it.
        /// </summary>
        public LanguagesDto GetAllLanguages(string langName = "")
        {
            return null;
        }

        public CountriesDto GetAllCountries(CountrySearchDto searchDto)
        {
            return null;
        }

        public StatesDto GetAllStates(int input)
        {
            return null;
        }

        public TypesItemsDto GetTypeItems(string systemName)
        {
            return null;
        }

        public ProgressBarDto ProgressBar(ProgressBarSearchDto progressBar)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any card number, including null or empty input.
        /// </summary>
        public CreditCardTypeDto GetCreditCardTypeId(string creditCardNo)
        {
            return null;
        }

        public CreditCardTypesDto GetCreditCardTypes()
        {
            return null;
        }

        public CreditCardTypesDto GetUserCreditCardTypes(int userId)
        {
            return null;
        }
    }
}
