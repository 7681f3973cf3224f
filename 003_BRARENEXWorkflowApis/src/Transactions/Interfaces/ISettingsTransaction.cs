/*
 * Declares lookups for languages, countries, states, typed items, credit card types and a progress
 * bar, each returned as a DTO. GetCreditCardTypeId works from a card number rather than an id.
 */
using BRARENEX.Workflow.Apis.Models.Gateway;
using BRARENEX.Workflow.Apis.Models.Setting;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ISettingsTransaction
    {
        LanguagesDto GetAllLanguages(string langName = "");

        CountriesDto GetAllCountries(CountrySearchDto searchModel);

        StatesDto GetAllStates(int input);

        TypesItemsDto GetTypeItems(string systemName);

        CreditCardTypesDto GetCreditCardTypes();

        CreditCardTypesDto GetUserCreditCardTypes(int userId);

        CreditCardTypeDto GetCreditCardTypeId(string creditCardNo);

        ProgressBarDto ProgressBar(ProgressBarSearchDto progressBar);
    }
}
