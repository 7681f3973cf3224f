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
    /// The panel's reference data (languages, countries, states, card types, the items of a kind) and how far a
    /// long task got, from the database.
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

        /// <summary>
        /// The items of the kind (type) whose system name is given, in their display order.
        /// </summary>
        public TypesItemsDto GetTypeItems(string systemName)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var items = scope.Query<TypeItemsDto>("SELECT i.* FROM typeitems i JOIN types t ON t.typeid = i.typeid WHERE t.systemname = @systemName ORDER BY i.displayindex, i.typeitemid",
                    new { systemName }).ToList();
                return new TypesItemsDto { TypeItems = items, IsSuccess = true };
            }
        }

        /// <summary>
        /// How far the long task (a bulk run, clongprocesstask) with the record's id got: its name and progress; not
        /// found when there is none.
        /// </summary>
        public ProgressBarDto ProgressBar(ProgressBarSearchDto progressBar)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var task = scope.Query<ProgressBarDto>("SELECT name, progress AS value FROM clongprocesstask WHERE id = @id",
                    new { id = progressBar == null ? 0 : progressBar.RecordId }).FirstOrDefault();
                return task == null ? new ProgressBarDto { IsSuccess = false, ErrorCode = Constants.GlobalConstants.OBJECT_NOT_FOUND } : task;
            }
        }

        /// <summary>
        /// The card type whose pattern (either of its two) the card number matches; none (not found) when no type's does.
        /// </summary>
        public CreditCardTypeDto GetCreditCardTypeId(string creditCardNo)
        {
            var match = GetCreditCardTypes().CreditCardTypes.FirstOrDefault(t => new[] { t.RegularExpression, t.RegularExpression2 }
                .Any(r => !string.IsNullOrEmpty(r) && System.Text.RegularExpressions.Regex.IsMatch(creditCardNo ?? "", r)));
            return match ?? new CreditCardTypeDto { IsSuccess = false, ErrorCode = Constants.GlobalConstants.OBJECT_NOT_FOUND };
        }

        /// <summary>
        /// The card types the system knows, in their order.
        /// </summary>
        public CreditCardTypesDto GetCreditCardTypes()
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var types = scope.Repository<CreditCardTypes>().Where(t => !t.IsDeleted).OrderBy(t => t.CreditCardTypeId).ToList();
                var dtos = types.Select(t => new CreditCardTypeDto { CreditCardTypeId = t.CreditCardTypeId, CreditCardTypeSystemName = t.CreditCardTypeSystemName,
                    CreditCardTypeDisplayName = t.CreditCardTypeDisplayName, RegularExpression = t.RegularExpression, RegularExpression2 = t.RegularExpression2, IsSuccess = true }).ToList();
                return new CreditCardTypesDto { CreditCardTypes = dtos, TotalRecords = dtos.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// The card types, each available when one of the gateways of the user's owner (those a payment of the user
        /// goes through) accepts it (its AcceptedCreditCardTypeIds).
        /// </summary>
        public CreditCardTypesDto GetUserCreditCardTypes(int userId)
        {
            var result = GetCreditCardTypes();
            using (var scope = new UnitOfWorkScope(true))
            {
                var ownerId = scope.Repository<User>().GetById(userId)?.OwnerId ?? 0;
                var accepted = scope.Repository<UserGateway>().Where(g => g.OwnerId == ownerId).ToList()
                    .SelectMany(g => (g.AcceptedCreditCardTypeIds ?? "").Split(',')).Select(id => id.Trim()).ToList();
                foreach (var type in result.CreditCardTypes)
                {
                    type.IsAvailable = accepted.Contains(type.CreditCardTypeId.ToString());
                }
            }
            return result;
        }
    }
}
