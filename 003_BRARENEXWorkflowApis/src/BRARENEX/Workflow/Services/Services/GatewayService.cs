using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Gateway;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Services.Services
{
    /// <summary>
    /// The payment gateways that GatewayTransaction hands its calls to, over the gateway, gatewaycustomvariable,
    /// gatewayconfigvariable, usergateway and usergatewayconfig tables: the gateways themselves (where requests go,
    /// the field names of each value, their custom variables), their variables, and each owner's settings of a gateway (its currency, whether it is the
    /// default, the card types it takes) and values of its variables.
    /// </summary>
    public class GatewayService
    {
        #region Gateways

        /// <summary>
        /// The gateways by name (one of them when the criteria give its id), with whether the criteria's owner has
        /// configured each and takes it by default; one page of them when a page size is given.
        /// </summary>
        public GatewaysDto GetAllGateways(GatewaySearchDto creteria)
        {
            creteria = creteria ?? new GatewaySearchDto();
            using (var scope = new UnitOfWorkScope(true))
            {
                var userGateways = scope.Repository<UserGateway>().FindBy(u => u.OwnerId == creteria.OwnerId).ToList();
                var gateways = scope.Repository<Gateway>().FindBy(g => creteria.GatewayId == 0 || g.GatewayId == creteria.GatewayId)
                    .OrderBy(g => g.GatewayName).ToList();
                var page = creteria.PageSize > 0
                    ? gateways.Skip(Math.Max(creteria.CurrentPage - 1, 0) * creteria.PageSize).Take(creteria.PageSize)
                    : gateways;
                return new GatewaysDto
                {
                    Gateways = page.Select(g =>
                    {
                        var dto = ToDto(g);
                        var userGateway = userGateways.FirstOrDefault(u => u.GatewayId == g.GatewayId);
                        dto.IsConfigured = userGateway != null;
                        dto.IsDefault = userGateway != null && userGateway.IsDefault;
                        return dto;
                    }).ToList(),
                    TotalRecords = gateways.Count,
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// The gateway; null when there is none.
        /// </summary>
        public GatewayDto GetGatewaySetting(int gatewayId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var gateway = scope.Repository<Gateway>().GetById(gatewayId);
                if (gateway == null)
                {
                    return null;
                }

                var dto = ToDto(gateway);
                dto.GatewayCustomVariables = scope.Repository<GatewayCustomVariable>().FindBy(v => v.GatewayId == gatewayId)
                    .OrderBy(v => v.CustomVariableId)
                    .Select(v => new GatewayCustomVariableDto { CustomVariableId = v.CustomVariableId, DisplayName = v.DisplayName, FieldName = v.FieldName })
                    .ToList();
                return dto;
            }
        }

        public GatewayDto AddGatewaySetting(GatewayDto gatewayDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var gateway = new Gateway();
                Copy(gatewayDto, gateway);
                scope.Repository<Gateway>().Insert(gateway);
                KeepCustomVariables(scope, gateway.GatewayId, gatewayDto.GatewayCustomVariables);
                scope.Commit();
                gatewayDto.GatewayId = gateway.GatewayId;
            }

            gatewayDto.IsSuccess = true;
            return gatewayDto;
        }

        /// <summary>
        /// Writes the gateway's settings; null when there is no such gateway.
        /// </summary>
        public GatewayDto EditGatewaySetting(GatewayDto gatewayDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var gateway = scope.Repository<Gateway>().GetById(gatewayDto.GatewayId);
                if (gateway == null)
                {
                    return null;
                }

                Copy(gatewayDto, gateway);
                scope.Repository<Gateway>().Update(gateway);
                KeepCustomVariables(scope, gateway.GatewayId, gatewayDto.GatewayCustomVariables);
                scope.Commit();
            }

            gatewayDto.IsSuccess = true;
            return gatewayDto;
        }

        /// <summary>
        /// Deletes the gateway with its variables and the owners' settings of it; a gateway that does not exist
        /// is answered with IsSuccess false.
        /// </summary>
        public StatusDto DeleteGateway(int apiUserId, int gatewayId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var gateway = scope.Repository<Gateway>().GetById(gatewayId);
                if (gateway == null)
                {
                    return new StatusDto { IsSuccess = false, Message = "The gateway does not exist." };
                }

                foreach (var variable in scope.Repository<GatewayConfigVariable>().FindBy(v => v.GatewayId == gatewayId).ToList())
                {
                    foreach (var value in scope.Repository<UserGatewayConfig>().FindBy(c => c.GatewayConfigVariableId == variable.GatewayConfigVariableId).ToList())
                    {
                        scope.Repository<UserGatewayConfig>().Delete(value);
                    }
                    scope.Repository<GatewayConfigVariable>().Delete(variable);
                }
                foreach (var userGateway in scope.Repository<UserGateway>().FindBy(u => u.GatewayId == gatewayId).ToList())
                {
                    scope.Repository<UserGateway>().Delete(userGateway);
                }
                KeepCustomVariables(scope, gatewayId, new List<GatewayCustomVariableDto>());
                scope.Repository<Gateway>().Delete(gateway);
                scope.Commit();
            }

            return new StatusDto { IsSuccess = true };
        }

        #endregion

        #region Owners' gateways

        /// <summary>
        /// The gateways an owner (the criteria's OwnerId, else its UserId) has configured, its default first, with
        /// its values of their variables; narrowed to one gateway, to HTML gateways or not, and to those taking a
        /// card type when the criteria say so.
        /// </summary>
        public UserGatewaysDto GetUserGateways(UserGatewaySearchDto creteria)
        {
            var ownerId = creteria.OwnerId > 0 ? creteria.OwnerId : creteria.UserId;
            using (var scope = new UnitOfWorkScope(true))
            {
                var gateways = scope.Repository<Gateway>().GetAll().ToDictionary(g => g.GatewayId);
                var userGateways = scope.Repository<UserGateway>().FindBy(u => u.OwnerId == ownerId && gateways.ContainsKey(u.GatewayId)).AsEnumerable();
                if (creteria.GatewayId > 0)
                {
                    userGateways = userGateways.Where(u => u.GatewayId == creteria.GatewayId);
                }
                if (creteria.IsHtmlBased.HasValue)
                {
                    userGateways = userGateways.Where(u => gateways[u.GatewayId].IsHtml == (creteria.IsHtmlBased.Value == 1));
                }
                if (creteria.CreditCardTypeId > 0)
                {
                    userGateways = userGateways.Where(u => CardTypes(u.AcceptedCreditCardTypeIds).Contains(creteria.CreditCardTypeId));
                }

                var list = userGateways.OrderByDescending(u => u.IsDefault).ThenBy(u => gateways[u.GatewayId].GatewayName).ToList();
                return new UserGatewaysDto
                {
                    UserGateways = list.Select(u => new UserGatewayDto
                    {
                        UserGatewayId = u.UserGatewayId,
                        GatewayId = u.GatewayId,
                        GatewayName = gateways[u.GatewayId].GatewayName,
                        OwnerId = u.OwnerId,
                        GatewayCurrencyId = u.GatewayCurrencyId,
                        ExchangeRate = u.ExchangeRate,
                        Multiplier = u.Multiplier,
                        IsDefault = u.IsDefault,
                        IsHtml = gateways[u.GatewayId].IsHtml,
                        AcceptedCreditCardTypeIds = u.AcceptedCreditCardTypeIds,
                        UserVariables = Variables(scope, u.GatewayId, u.OwnerId).Select(v => new UserGatewayVariableDto
                        {
                            VariableName = v.VariableName,
                            VariableDescription = v.VariableDescription,
                            VariableValue = v.VariableValue
                        }).ToList(),
                        IsSuccess = true
                    }).ToList(),
                    TotalRecords = list.Count,
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// The gateway's variables with the owner's values of them (or their fixed values), whether the owner has
        /// configured the gateway, takes it by default and which card types it takes through it.
        /// </summary>
        public GatewayConfigVariablesDto GetGatewayConfigVariables(int gatewayId, int ownerId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return ConfigVariables(scope, gatewayId, ownerId);
            }
        }

        /// <summary>
        /// Adds the gateway's variables that have no id yet and writes the others (their name, description, help,
        /// fixed value and whether they are posted); a variable of the gateway that the list leaves out is deleted
        /// with the owners' values of it.
        /// </summary>
        public GatewayConfigVariablesDto AddGatewayConfigVariables(GatewayConfigVariablesDto gatewayConf)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<GatewayConfigVariable>();
                var kept = (gatewayConf.GatewayConfVariables ?? new List<GatewayConfigVariableDto>()).Select(v => v.GatewayConfigVariableId).ToList();
                foreach (var removed in repository.FindBy(v => v.GatewayId == gatewayConf.GatewayId && !kept.Contains(v.GatewayConfigVariableId)).ToList())
                {
                    foreach (var value in scope.Repository<UserGatewayConfig>().FindBy(c => c.GatewayConfigVariableId == removed.GatewayConfigVariableId).ToList())
                    {
                        scope.Repository<UserGatewayConfig>().Delete(value);
                    }
                    repository.Delete(removed);
                }
                foreach (var variable in gatewayConf.GatewayConfVariables ?? new List<GatewayConfigVariableDto>())
                {
                    var entity = variable.GatewayConfigVariableId > 0 ? repository.GetById(variable.GatewayConfigVariableId) : null;
                    entity = entity ?? new GatewayConfigVariable { GatewayId = gatewayConf.GatewayId, OwnerId = gatewayConf.OwnerId };
                    entity.VariableName = variable.VariableName;
                    entity.VariableDescription = variable.VariableDescription;
                    entity.HelpText = variable.HelpText;
                    entity.IsFixed = variable.IsFixed;
                    entity.IsPost = variable.IsPost;
                    entity.VariableValue = variable.VariableValue;
                    if (entity.GatewayConfigVariableId == 0)
                    {
                        repository.Insert(entity);
                    }
                    else
                    {
                        repository.Update(entity);
                    }
                }
                scope.Commit();
                return ConfigVariables(scope, gatewayConf.GatewayId, gatewayConf.OwnerId);
            }
        }

        /// <summary>
        /// The owner (userId) configures the gateway: whether it is the owner's default (the owner then has no
        /// other), the card types it takes, its currency and exchange rate, and the owner's values of its
        /// variables.
        /// </summary>
        public GatewayConfigVariablesDto AddUserGatewayConfig(GatewayConfigVariablesDto gatewayConfig, int userId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var gateway = scope.Repository<Gateway>().GetById(gatewayConfig.GatewayId);
                if (gateway == null)
                {
                    return new GatewayConfigVariablesDto { GatewayId = gatewayConfig.GatewayId, IsSuccess = false, Message = "The gateway does not exist." };
                }

                var userGateway = FindUserGateway(scope, gateway, userId);
                userGateway.IsDefault = gatewayConfig.IsDefault;
                userGateway.AcceptedCreditCardTypeIds = gatewayConfig.CreditCardTypes == null
                    ? userGateway.AcceptedCreditCardTypeIds
                    : string.Join(",", gatewayConfig.CreditCardTypes);
                if (gatewayConfig.GatewayCurrencyId > 0)
                {
                    userGateway.GatewayCurrencyId = gatewayConfig.GatewayCurrencyId;
                    userGateway.ExchangeRate = gatewayConfig.ExchangeRate;
                    userGateway.Multiplier = gatewayConfig.Multiplier;
                }
                SaveUserGateway(scope, userGateway);

                var values = scope.Repository<UserGatewayConfig>();
                foreach (var variable in gatewayConfig.GatewayConfVariables ?? new List<GatewayConfigVariableDto>())
                {
                    var value = values.FirstOrDefault(c => c.GatewayConfigVariableId == variable.GatewayConfigVariableId && c.OwnerId == userId)
                                ?? new UserGatewayConfig { GatewayConfigVariableId = variable.GatewayConfigVariableId, OwnerId = userId };
                    value.VariableValue = variable.VariableValue;
                    if (value.UserGatewayConfigId == 0)
                    {
                        values.Insert(value);
                    }
                    else
                    {
                        values.Update(value);
                    }
                }
                scope.Commit();
                return ConfigVariables(scope, gateway.GatewayId, userId);
            }
        }

        /// <summary>
        /// Sets the currency the owner (userId) takes payments in through the gateway, with its exchange rate and
        /// multiplier.
        /// </summary>
        public GatewayCurrencySettingDto AddUpdateUserGatewayCurrencySetting(GatewayCurrencySettingDto gatewayCurrencySetting, int gatewayId, int userId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var gateway = scope.Repository<Gateway>().GetById(gatewayId);
                if (gateway == null)
                {
                    gatewayCurrencySetting.IsSuccess = false;
                    gatewayCurrencySetting.Message = "The gateway does not exist.";
                    return gatewayCurrencySetting;
                }

                var userGateway = FindUserGateway(scope, gateway, userId);
                userGateway.GatewayCurrencyId = gatewayCurrencySetting.GatewayCurrencyId;
                userGateway.ExchangeRate = gatewayCurrencySetting.ExchangeRate;
                userGateway.Multiplier = gatewayCurrencySetting.Multiplier;
                SaveUserGateway(scope, userGateway);
                scope.Commit();
            }

            gatewayCurrencySetting.IsSuccess = true;
            return gatewayCurrencySetting;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The gateway's variables with the owner's values (a variable's own value when it is fixed or the owner
        /// gave none).
        /// </summary>
        internal static GatewayConfigVariablesDto ConfigVariables(UnitOfWorkScope scope, int gatewayId, int ownerId)
        {
            var userGateway = scope.Repository<UserGateway>().FirstOrDefault(u => u.GatewayId == gatewayId && u.OwnerId == ownerId);
            var variables = Variables(scope, gatewayId, ownerId);
            return new GatewayConfigVariablesDto
            {
                GatewayId = gatewayId,
                OwnerId = ownerId,
                IsConfigured = userGateway != null,
                IsDefault = userGateway != null && userGateway.IsDefault,
                CreditCardTypes = CardTypes(userGateway?.AcceptedCreditCardTypeIds),
                GatewayCurrencyId = userGateway?.GatewayCurrencyId ?? 0,
                ExchangeRate = userGateway?.ExchangeRate ?? 0,
                Multiplier = userGateway?.Multiplier ?? 0,
                GatewayConfVariables = variables,
                TotalRecords = variables.Count,
                IsSuccess = true
            };
        }

        private static List<GatewayConfigVariableDto> Variables(UnitOfWorkScope scope, int gatewayId, int ownerId)
        {
            var values = scope.Repository<UserGatewayConfig>().FindBy(c => c.OwnerId == ownerId).ToList();
            return scope.Repository<GatewayConfigVariable>().FindBy(v => v.GatewayId == gatewayId)
                .OrderBy(v => v.GatewayConfigVariableId)
                .Select(v =>
                {
                    var value = values.FirstOrDefault(c => c.GatewayConfigVariableId == v.GatewayConfigVariableId);
                    return new GatewayConfigVariableDto
                    {
                        GatewayConfigVariableId = v.GatewayConfigVariableId,
                        VariableName = v.VariableName,
                        VariableDescription = v.VariableDescription,
                        HelpText = v.HelpText,
                        IsFixed = v.IsFixed,
                        IsPost = v.IsPost,
                        VariableValue = v.IsFixed || value == null ? v.VariableValue : value.VariableValue,
                        IsSuccess = true
                    };
                }).ToList();
        }

        /// <summary>
        /// The gateway's custom variables (the fields a payment posts to it, each a display name and the field's
        /// name) become the list given: a variable with an id is written, one without is added, one the list leaves
        /// out is deleted. A list not given (null) keeps them as they are.
        /// </summary>
        private static void KeepCustomVariables(UnitOfWorkScope scope, int gatewayId, IList<GatewayCustomVariableDto> variables)
        {
            if (variables == null)
            {
                return;
            }

            var repository = scope.Repository<GatewayCustomVariable>();
            var kept = variables.Select(v => v.CustomVariableId).ToList();
            foreach (var removed in repository.FindBy(v => v.GatewayId == gatewayId && !kept.Contains(v.CustomVariableId)).ToList())
            {
                repository.Delete(removed);
            }
            foreach (var variable in variables)
            {
                var entity = variable.CustomVariableId > 0 ? repository.GetById(variable.CustomVariableId) : null;
                entity = entity ?? new GatewayCustomVariable { GatewayId = gatewayId };
                entity.DisplayName = variable.DisplayName;
                entity.FieldName = variable.FieldName;
                if (entity.CustomVariableId == 0)
                {
                    repository.Insert(entity);
                }
                else
                {
                    repository.Update(entity);
                }
            }
        }

        private static List<int> CardTypes(string ids)
        {
            return (ids ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(id => int.TryParse(id.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : 0)
                .Where(id => id > 0).ToList();
        }

        private static UserGateway FindUserGateway(UnitOfWorkScope scope, Gateway gateway, int ownerId)
        {
            return scope.Repository<UserGateway>().FirstOrDefault(u => u.GatewayId == gateway.GatewayId && u.OwnerId == ownerId)
                   ?? new UserGateway { GatewayId = gateway.GatewayId, GatewayName = gateway.GatewayName, OwnerId = ownerId, IsHtml = gateway.IsHtml, ExchangeRate = 1, Multiplier = 1 };
        }

        private static void SaveUserGateway(UnitOfWorkScope scope, UserGateway userGateway)
        {
            var repository = scope.Repository<UserGateway>();
            if (userGateway.IsDefault)
            {
                foreach (var other in repository.FindBy(u => u.OwnerId == userGateway.OwnerId && u.IsDefault && u.UserGatewayId != userGateway.UserGatewayId).ToList())
                {
                    other.IsDefault = false;
                    repository.Update(other);
                }
            }
            if (userGateway.UserGatewayId == 0)
            {
                repository.Insert(userGateway);
            }
            else
            {
                repository.Update(userGateway);
            }
        }

        internal static GatewayDto ToDto(Gateway gateway)
        {
            return new GatewayDto
            {
                GatewayId = gateway.GatewayId,
                GatewayName = gateway.GatewayName,
                IsActivated = gateway.IsActivated,
                GatewayUrl = gateway.GatewayUrl,
                IsHtml = gateway.IsHtml,
                CustomerId = gateway.CustomerId,
                FirstName = gateway.FirstName,
                LastName = gateway.LastName,
                CreditCardNo = gateway.CreditCardNo,
                CreditCardType = gateway.CreditCardType,
                ExpDateFormat = gateway.ExpDateFormat,
                ExpDate = gateway.ExpDate,
                CVV2 = gateway.CVV2,
                BillingAddress = gateway.BillingAddress,
                BillingCity = gateway.BillingCity,
                BillingState = gateway.BillingState,
                BillingCountry = gateway.BillingCountry,
                ZipCode = gateway.ZipCode,
                BillingPhone = gateway.BillingPhone,
                BillingFax = gateway.BillingFax,
                BillingEmail = gateway.BillingEmail,
                DecimalPosition = gateway.DecimalPosition,
                Amount = gateway.Amount,
                Response = gateway.Response,
                ResponseApproval = gateway.ResponseApproval,
                ResponseUrl = gateway.ResponseUrl,
                TransactionId = gateway.TransactionId,
                ItemName = gateway.ItemName,
                ItemNumber = gateway.ItemNumber,
                ExpiryMonth = gateway.ExpiryMonth,
                ExpiryYear = gateway.ExpiryYear,
                AmountMultiplier = gateway.AmountMultiplier,
                CurrencyCode = gateway.CurrencyCode,
                MinCharge = gateway.MinCharge,
                Description = gateway.Description,
                AutoReturn = gateway.AutoReturn,
                ResponseAmount = gateway.ResponseAmount,
                ResponseParserUrl = gateway.ResponseParserUrl,
                SendCountryCode = gateway.SendCountryCode,
                SendStateCode = gateway.SendStateCode,
                IsHcInternal = gateway.IsHcInternal,
                AcceptedCreditCardTypes = gateway.AcceptedCreditCardTypes,
                APIUserName = gateway.APIUserName,
                APIPassword = gateway.APIPassword,
                SharedSecret = gateway.SharedSecret,
                RequestPostMethod = gateway.RequestPostMethod,
                CodeforResponseSuccess = gateway.CodeforResponseSuccess,
                ResponseSuccessKeyParameter = gateway.ResponseSuccessKeyParameter,
                ErrorCodeKeyParameter = gateway.ErrorCodeKeyParameter,
                ErrorDescriptionKeyParameter = gateway.ErrorDescriptionKeyParameter,
                IsSuccess = true
            };
        }

        private static void Copy(GatewayDto dto, Gateway gateway)
        {
            gateway.GatewayName = dto.GatewayName;
            gateway.IsActivated = dto.IsActivated;
            gateway.GatewayUrl = dto.GatewayUrl;
            gateway.IsHtml = dto.IsHtml;
            gateway.CustomerId = dto.CustomerId;
            gateway.FirstName = dto.FirstName;
            gateway.LastName = dto.LastName;
            gateway.CreditCardNo = dto.CreditCardNo;
            gateway.CreditCardType = dto.CreditCardType;
            gateway.ExpDateFormat = dto.ExpDateFormat;
            gateway.ExpDate = dto.ExpDate;
            gateway.CVV2 = dto.CVV2;
            gateway.BillingAddress = dto.BillingAddress;
            gateway.BillingCity = dto.BillingCity;
            gateway.BillingState = dto.BillingState;
            gateway.BillingCountry = dto.BillingCountry;
            gateway.ZipCode = dto.ZipCode;
            gateway.BillingPhone = dto.BillingPhone;
            gateway.BillingFax = dto.BillingFax;
            gateway.BillingEmail = dto.BillingEmail;
            gateway.DecimalPosition = dto.DecimalPosition;
            gateway.Amount = dto.Amount;
            gateway.Response = dto.Response;
            gateway.ResponseApproval = dto.ResponseApproval;
            gateway.ResponseUrl = dto.ResponseUrl;
            gateway.TransactionId = dto.TransactionId;
            gateway.ItemName = dto.ItemName;
            gateway.ItemNumber = dto.ItemNumber;
            gateway.ExpiryMonth = dto.ExpiryMonth;
            gateway.ExpiryYear = dto.ExpiryYear;
            gateway.AmountMultiplier = dto.AmountMultiplier;
            gateway.CurrencyCode = dto.CurrencyCode;
            gateway.MinCharge = dto.MinCharge;
            gateway.Description = dto.Description;
            gateway.AutoReturn = dto.AutoReturn;
            gateway.ResponseAmount = dto.ResponseAmount;
            gateway.ResponseParserUrl = dto.ResponseParserUrl;
            gateway.SendCountryCode = dto.SendCountryCode;
            gateway.SendStateCode = dto.SendStateCode;
            gateway.IsHcInternal = dto.IsHcInternal;
            gateway.AcceptedCreditCardTypes = dto.AcceptedCreditCardTypes;
            // the panel's gateway form does not carry the account and reply settings: what it leaves out is kept
            gateway.APIUserName = dto.APIUserName ?? gateway.APIUserName;
            gateway.APIPassword = dto.APIPassword ?? gateway.APIPassword;
            gateway.SharedSecret = dto.SharedSecret ?? gateway.SharedSecret;
            gateway.RequestPostMethod = dto.RequestPostMethod ?? gateway.RequestPostMethod;
            gateway.CodeforResponseSuccess = dto.CodeforResponseSuccess ?? gateway.CodeforResponseSuccess;
            gateway.ResponseSuccessKeyParameter = dto.ResponseSuccessKeyParameter ?? gateway.ResponseSuccessKeyParameter;
            gateway.ErrorCodeKeyParameter = dto.ErrorCodeKeyParameter ?? gateway.ErrorCodeKeyParameter;
            gateway.ErrorDescriptionKeyParameter = dto.ErrorDescriptionKeyParameter ?? gateway.ErrorDescriptionKeyParameter;
        }

        #endregion
    }
}
