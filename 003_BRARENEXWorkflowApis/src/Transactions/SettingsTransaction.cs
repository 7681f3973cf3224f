using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Gateway;
using BRARENEX.Workflow.Apis.Models.Setting;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The panel's reference data (languages, countries, states) from the database; the other
    /// lookups return null, so callers must handle a null result.
    /// </summary>
    public class SettingsTransaction : TransactionBase, ISettingsTransaction
    {
        /// <summary>
        /// All languages, or the one named langName when it is given.
        /// </summary>
        public LanguagesDto GetAllLanguages(string langName = "")
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var languages = scope.Repository<Language>().Where(l => string.IsNullOrEmpty(langName) || l.LanguageName == langName)
                    .OrderBy(l => l.LanguageId).ToList();
                return new LanguagesDto { Languages = AutoMapper.Mapper.Map<List<LanguageDto>>(languages), IsSuccess = true };
            }
        }

        /// <summary>
        /// The countries by name; a search id or name (its beginning) narrows them.
        /// </summary>
        public CountriesDto GetAllCountries(CountrySearchDto searchDto)
        {
            searchDto = searchDto ?? new CountrySearchDto();
            using (var scope = new UnitOfWorkScope(true))
            {
                var countries = scope.Repository<Country>()
                    .Where(c => (searchDto.CountryId == 0 || c.CountryId == searchDto.CountryId)
                                && (string.IsNullOrEmpty(searchDto.CountryName) || (c.CountryName ?? "").StartsWith(searchDto.CountryName, StringComparison.OrdinalIgnoreCase)))
                    .OrderBy(c => c.CountryName).ToList();
                return new CountriesDto { Countries = AutoMapper.Mapper.Map<List<CountryDto>>(countries), IsSuccess = true };
            }
        }

        /// <summary>
        /// The states of the country whose id is given, by name.
        /// </summary>
        public StatesDto GetAllStates(int input)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var states = scope.Repository<State>().Where(s => s.CountryId == input).OrderBy(s => s.StateName).ToList();
                return new StatesDto { States = AutoMapper.Mapper.Map<List<StateDto>>(states), IsSuccess = true };
            }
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
