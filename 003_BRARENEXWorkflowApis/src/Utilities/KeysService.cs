using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Customer;
using BRARENEX.Workflow.Apis.Models.DomainRegistrants;
using BRARENEX.Workflow.Apis.Models.DomainRegistration;

namespace BRARENEX.Workflow.Apis.Utilities
{
    /// <summary>
    /// A user's registrar settings: the values of the variables of the registrar accounts the user
    /// configured (DomainRegistrantConfiguration rows), by variable name.
    /// </summary>
    public static class KeysService
    {
        /// <summary>
        /// The user's value of each key, in the order of the keys (null where the user has none).
        /// </summary>
        public static IList<KeyValuePair<string, string>> GetKeyValue(int userId, List<string> keys, int cultureId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var rows = scope.Repository<DomainRegistrantConfiguration>()
                    .Where(c => c.UserId == userId && !c.IsDelete)
                    .ToList();
                return keys.Select(k => new KeyValuePair<string, string>(k, rows.Where(r => r.VariableName == k).Select(r => r.VariableValue).FirstOrDefault()))
                    .ToList();
            }
        }

        /// <summary>
        /// The registrar account of the values (credential selected, login, password, SSL, in the order asked).
        /// </summary>
        public static RegistrarAccountDto MapPropertyValues(this IList<KeyValuePair<string, string>> values, DomainRegistrationSettingsDto settings)
        {
            return MapInOrder(values, new RegistrarAccountDto());
        }

        /// <summary>
        /// The registrant of the values (in the order of the registrant's text properties).
        /// </summary>
        public static RegistrantDetailsDto MapPropertyValues(this IList<KeyValuePair<string, string>> values, DomainRegistrantDto registrant)
        {
            return MapInOrder(values, new RegistrantDetailsDto());
        }

        private static T MapInOrder<T>(IList<KeyValuePair<string, string>> values, T target)
        {
            var properties = typeof(T).GetProperties().Where(p => p.CanWrite).ToList();
            for (int i = 0; i < values.Count && i < properties.Count; i++)
            {
                if (properties[i].PropertyType == typeof(string))
                {
                    properties[i].SetValue(target, values[i].Value);
                }
            }
            return target;
        }
    }

    /// <summary>
    /// Where a user is: the country and state of its profile.
    /// </summary>
    public static class ServiceAreaService
    {
        public static RegistrantDetailsDto GetServiceAreaObject(int userId, int cultureId)
        {
            var user = UserService.GetUserById(userId);
            return new RegistrantDetailsDto { RegistrantState = user?.State, RegistrantCity = user?.City };
        }
    }

    /// <summary>
    /// A user with the contact details of its profile.
    /// </summary>
    public static class UserService
    {
        public static CustomerDto GetUserById(int userId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<User>().FirstOrDefault(u => u.UserId == userId);
                if (user == null)
                {
                    return null;
                }
                var profile = scope.Repository<UserProfile>().FirstOrDefault(p => p.UserId == userId);
                return new CustomerDto
                {
                    UserId = user.UserId,
                    UserName = user.UserName,
                    Password = user.Password,
                    OrganizationName = profile?.Company,
                    OwnerName = profile?.FirstName ?? user.FirstName,
                    OwnerLastName = profile?.LastName ?? user.LastName,
                    Address1 = profile?.StreetAddress,
                    Address2 = profile?.StreetAddress2,
                    City = profile?.City,
                    State = profile?.State,
                    Country = profile?.Country ?? 0,
                    PostalCode = profile?.PostalCode,
                    EmailAddress = profile?.EmailAddress ?? user.EmailAddress,
                    PhoneNo = profile?.PhoneNo,
                    FaxNo = profile?.FaxNo
                };
            }
        }
    }
}
